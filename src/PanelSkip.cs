using UnityEngine;

// シナリオのスキップ: スキップ状態をサーバーへ送る
public class PanelSkip : MonoBehaviour
{
	private int _eventId;

	// 作ってイベントデータにし、確認後の処理を呼ぶ
	public static PanelSkip Create(Transform parent, int eventId, System.Action onChecked)
	{
		GameObject obj = new GameObject("PanelSkip");
		obj.transform.parent = parent;
		PanelSkip panel = obj.AddComponent<PanelSkip>();
		panel._eventId = eventId;
		GameSection.SetEventData(panel);
		onChecked();
		return panel;
	}

	// 成功なら onDone、失敗か送れなければ onError
	public void SendSetScenarioCallback(EventState state, bool skip, System.Action onError, System.Action onDone)
	{
		bool sent = DeliverManager.Request("SetScenario", delegate {
			WebAPI.Response res = GameServer.SetScenario(_eventId, skip);
			Destroy(gameObject);
			if (res.result == DP_RESULT.NORMAL) onDone();
			else onError();
		});
		if (!sent) onError();
	}
}
