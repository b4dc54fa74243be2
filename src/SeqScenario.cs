using UnityEngine;

// シナリオ再生シーン
public class SeqScenario : MonoBehaviour
{
	// 引き継ぎデータ: どこから来たか
	public const string ScenarioFromKey = "ScenarioFrom";
}
