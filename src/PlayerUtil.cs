/*
 * Copies the current user's name and hero name into a new User, and clears the recommended-player
 * cache unless told to keep it.
 */
using System.Collections.Generic;

// プレイヤー関連の便利関数
public static class PlayerUtil
{
	// おすすめプレイヤーのキャッシュ
	private static readonly List<Player> RecommendPlayers = new List<Player>();

	// 送信用に今のユーザー情報を写す
	public static User GetNewUserParam()
	{
		User user = GameSection.DbUser;
		return new User { name = user.name, hero_name = user.hero_name };
	}

	public static void UpdateRecommendPlayers(bool keepCache)
	{
		if (!keepCache)
			RecommendPlayers.Clear();
	}
}
