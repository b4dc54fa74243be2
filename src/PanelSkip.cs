/*
 * Creates a scenario-skip object under a parent, makes it GameSection's event data and runs the
 * caller's follow-up at once. The skip setting goes to the server through DeliverManager. The
 * delivered callback destroys the object before it calls onDone or onError.
 */
using UnityEngine;

// シナリオのスキップ: スキップの設定をサーバーに要求する
public class PanelSkip : MonoBehaviour
{
	// 作ってイベントデータにし、確認後の処理を呼ぶ
	public static void Create(Transform parent, int eventId, System.Action onChecked)
	{
		GameObject obj = new GameObject("PanelSkip");
		obj.transform.parent = parent;
		GameSection.SetEventData(obj.AddComponent<PanelSkip>());
		onChecked();
	}

	// 成功なら onDone、失敗か送れなければ onError
	public void SendSetScenarioCallback(EventState state, bool skip, System.Action onError, System.Action onDone)
	{
		bool sent = DeliverManager.Request("SetScenario", delegate {
			WebAPI.Response res = GameServer.SetScenario();
			Destroy(gameObject);
			if (res.result == DP_RESULT.NORMAL) onDone();
			else onError();
		});
		// A request that DeliverManager does not accept also ends in onError.
		if (!sent) onError();
	}
}
