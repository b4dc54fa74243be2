// 配信サーバAPIの送信
public static class DeliverWebAPI
{
	// 会話ボイスの変更
	public class DialogueVoiceChange
	{
		private DialogueVoiceChangeRequest _req;
		private System.Action<WebAPI.Response.UserDialogueVoiceChange> _onSuccess;
		private System.Action<WebAPI.Response.UserError> _onError;

		/// <summary>
		/// Stores the request and both callbacks; nothing is sent until Execute.
		/// </summary>
		public DialogueVoiceChange(DialogueVoiceChangeRequest req, System.Action<WebAPI.Response.UserDialogueVoiceChange> onSuccess, System.Action<WebAPI.Response.UserError> onError)
		{
			_req = req;
			_onSuccess = onSuccess;
			_onError = onError;
		}

		public void Execute()
		{
			// The send runs on a later frame through DeliverManager, and the server's result picks
			// which callback fires.
			bool sent = DeliverManager.Request("DialogueVoiceChange", delegate {
				WebAPI.Response res = GameServer.DialogueVoiceChange(_req);
				// A non-NORMAL response is cast to UserError, which throws if it is another type.
				if (res.result == DP_RESULT.NORMAL) _onSuccess((WebAPI.Response.UserDialogueVoiceChange)res);
				else _onError((WebAPI.Response.UserError)res);
			});
			// While the same API is still pending, onError receives a FATAL_API_PROCESSING result
			// at once instead of a queued send.
			if (!sent) _onError(new WebAPI.Response.UserError { result = DP_RESULT.FATAL_API_PROCESSING });
		}
	}
}
