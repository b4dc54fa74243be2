// マップの遷移状態
public static class MapTransition
{
	// サーバーからユーザーのマップ状態(ストーリーの進行)を取り直す
	public static WebAPI.Response.UserMapState UpdateData()
	{
		// Returns the server's map state response as it is.
		return GameServer.UserMapState();
	}
}
