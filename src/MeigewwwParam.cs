// 所属ギルドとチャット相手
public static class MeigewwwParam
{
	public class Guild
	{
		public int channel_id;
	}

	/// <summary>
	/// Starts as an empty Guild and is only ever replaced by a new one, so GetCurrentGuild never
	/// returns null; the chat player starts as null.
	/// </summary>
	private static Guild _guild = new Guild();
	private static Player _chatPlayer;

	public static Guild GetCurrentGuild()
	{
		return _guild;
	}

	public static Player GetCurrentGuildChatPlayer()
	{
		return _chatPlayer;
	}

	// サーバーの応答で更新する(相手ID 0 は相手なし)
	public static void SetCurrentGuild(int channelId, int chatPlayerId)
	{
		_guild = new Guild { channel_id = channelId };
		// A chat ID of 0 stores null, so callers of GetCurrentGuildChatPlayer must check for null.
		_chatPlayer = chatPlayerId != 0 ? new Player { id = chatPlayerId } : null;
	}
}
