/*
 * Collects update flags as bits, and turns any non-zero set into NeedRefresh while clearing the
 * bits. NeedRefresh is never reset here.
 */
using UnityEngine;

// マイルーム: 他の画面で変わったキャッシュを覚え、更新が要るか決める
public class SeqMyRoom : MonoBehaviour
{
	private static int _updateCache;

	public static bool NeedRefresh { get; private set; }

	public static void SetUpdateCache(DeliverConst.BitFlag.USER_RESULT flag)
	{
		_updateCache |= (int)flag;
	}

	public static void CheckAndSetRefresh()
	{
		if (_updateCache == 0) return;
		NeedRefresh = true;
		_updateCache = 0;
	}
}
