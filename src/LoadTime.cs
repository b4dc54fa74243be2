/*
 * DeltaTime is capped at 1/15 s, so a 0.2 s frame counts as about 0.067 s.
 */
using UnityEngine;

// ロード中の時間. 読み込みで長くなったフレームでもフェードが飛ばないよう、1フレームの経過時間に上限を設けます.
public static class LoadTime
{
	private const float MAX_DELTA_TIME = 1f / 15f;

	public static float DeltaTime
	{
		get { return Mathf.Min( Time.deltaTime, MAX_DELTA_TIME ); }
	}
}
