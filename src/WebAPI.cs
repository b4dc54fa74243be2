/*
 * Response types for the server API: a base carrying the result code, with subclasses for errors,
 * voice change, map state and guild channel.
 */
using System.Collections.Generic;

// 配信サーバAPI
public class WebAPI
{
	// 応答: 結果コードと各APIの内容
	public class Response
	{
		public DP_RESULT result;

		public class UserError : Response
		{
		}

		public class UserDialogueVoiceChange : Response
		{
			public int userVoiceChara;
		}

		public class UserMapState : Response
		{
			public int storyID;
		}

		public class UserGuild : Response
		{
			public int channel_id;
			public int chat_player_id;
		}
	}
}
