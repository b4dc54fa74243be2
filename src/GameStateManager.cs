// ゲームの状態. ログイン済みならプレイ可能です.
public class GameStateManager
{
	public static readonly GameStateManager Instance = new GameStateManager();

	public bool isGamePlayable()
	{
		// Playable exactly when ServerProvider reports a login.
		return ServerProvider.onLogin;
	}
}
