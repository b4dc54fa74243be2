// ゲームの状態. ログイン済みならプレイ可能です.
public class GameStateManager
{
	private static GameStateManager _instance;

	public static GameStateManager Instance
	{
		get
		{
			if( _instance == null )
				_instance = new GameStateManager();
			return _instance;
		}
	}

	public bool isGamePlayable()
	{
		return ServerProvider.onLogin;
	}
}
