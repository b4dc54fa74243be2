/*
 * Queues one pending send per API name on a lazily created persistent object, and the next Update
 * runs each queued send once. Request returns false without queueing while the same name is still
 * pending, so callers must handle that refusal. ReqSetUserAndGetGuild queues a server call that
 * stores the returned guild before passing the response on.
 */
using UnityEngine;
using System.Collections.Generic;

// 配信サーバへの要求を受け付け、次のフレームでサーバーへ送って応答を返す
public class DeliverManager : MonoBehaviour
{
	private static DeliverManager _instance;

	// API名ごとの応答待ちの要求
	private readonly Dictionary<string, System.Action> _requests = new Dictionary<string, System.Action>();

	// 同じAPIが応答待ちのときはリクエストIDを発行しない(false)
	public static bool Request(string api, System.Action send)
	{
		if (_instance == null)
		{
			GameObject obj = new GameObject("DeliverManager");
			DontDestroyOnLoad(obj);
			_instance = obj.AddComponent<DeliverManager>();
		}
		if (_instance._requests.ContainsKey(api)) return false;
		_instance._requests.Add(api, send);
		return true;
	}

	void Update()
	{
		// The queue is copied and cleared before the sends run, so a send that requests again is
		// queued for the next frame rather than this loop.
		List<System.Action> sends = new List<System.Action>(_requests.Values);
		_requests.Clear();
		foreach (System.Action send in sends)
			send();
	}

	// ユーザー情報を送り、所属ギルドを取得する
	public static bool ReqSetUserAndGetGuild(System.Action<WebAPI.Response> callback, List<MyRoomUser> users, List<int> needFlags, List<int> idList)
	{
		return Request("SetUserAndGetGuild", delegate {
			WebAPI.Response res = GameServer.SetUserAndGetGuild(users, idList);
			// Only a UserGuild response updates the current guild; every response still reaches
			// the callback.
			WebAPI.Response.UserGuild guild = res as WebAPI.Response.UserGuild;
			if (guild != null)
				MeigewwwParam.SetCurrentGuild(guild.channel_id, guild.chat_player_id);
			callback(res);
		});
	}
}
