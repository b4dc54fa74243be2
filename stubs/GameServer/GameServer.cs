// Stand-in for the game's servers: one in-process server that keeps the user and voice setting it is sent and refuses what its rules refuse.
using System.Collections.Generic;

public static class GameServer
{
	const int NAME_MIN = 1;
	const int NAME_MAX = 6;
	public const int VOICE_SUB = 0;
	public const int VOICE_DEFAULT = 1;

	// DataAccessor.checkServer() makes the client stop while this is set.
	public static bool Maintenance;
	// Where any connection of the client goes: this machine.
	public static string Host = "http://localhost/";
	// The user's story progress kept by the server.
	public static int StoryID;

	public static User UserData { get; private set; }
	public static int VoiceChara { get; private set; } = VOICE_DEFAULT;

	public static WebAPI.Response SetUserAndGetGuild(List<MyRoomUser> users, List<int> ids)
	{
		if (Maintenance) return Error(DP_RESULT.MAINTENANCE);
		User user = users[0].user;
		if (user.name == null || user.name.Length < NAME_MIN || user.name.Length > NAME_MAX) return Error(DP_RESULT.ERR_USER_INVALID_NAME);
		UserData = new User { name = user.name, hero_name = user.hero_name };
		return new WebAPI.Response.UserGuild { result = DP_RESULT.NORMAL, channel_id = ids[0], chat_player_id = ids.Count > 1 ? ids[1] : 0 };
	}

	public static WebAPI.Response DialogueVoiceChange(DialogueVoiceChangeRequest req)
	{
		if (Maintenance) return Error(DP_RESULT.MAINTENANCE);
		if (req.userVoiceChara != VOICE_SUB && req.userVoiceChara != VOICE_DEFAULT) return Error(DP_RESULT.ERR_API_WRONG_FORMAT);
		VoiceChara = req.userVoiceChara;
		return new WebAPI.Response.UserDialogueVoiceChange { result = DP_RESULT.NORMAL, userVoiceChara = VoiceChara };
	}

	// Story unlocks are granted only for a code the purchase-code service reports as bought.
	public static WebAPI.Response NebulaUnlockData()
	{
		if (Maintenance) return Error(DP_RESULT.MAINTENANCE);
		if (AppInformation.GetInstance().CodeState != NebulaUtility.NebulaCodeReson.SUCCEED_PURCHASE) return Error(DP_RESULT.ERR_PURCHASE_INVALID_STATUS_CODE);
		return new WebAPI.Response { result = DP_RESULT.NORMAL };
	}

	public static WebAPI.Response SetScenario()
	{
		if (Maintenance) return Error(DP_RESULT.MAINTENANCE);
		return new WebAPI.Response { result = DP_RESULT.NORMAL };
	}

	public static WebAPI.Response.UserMapState UserMapState()
	{
		return new WebAPI.Response.UserMapState { result = Maintenance ? DP_RESULT.MAINTENANCE : DP_RESULT.NORMAL, storyID = StoryID };
	}

	// Host side: forget everything the server was sent.
	public static void Reset()
	{
		Maintenance = false;
		StoryID = 0;
		UserData = null;
		VoiceChara = VOICE_DEFAULT;
	}

	private static WebAPI.Response Error(DP_RESULT result)
	{
		return new WebAPI.Response.UserError { result = result };
	}
}
