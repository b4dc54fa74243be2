using UnityEngine;

// ストーリーシナリオ再生シーン
public class SeqStoryScenario : MonoBehaviour
{
	// 引き継ぎデータ: 終わったら元の画面に戻す
	public const string RestoreKey = "Restore";
}
