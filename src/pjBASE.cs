// プロジェクト共通の基盤: リモートURLとダウンロードコードの状態
public class pjBASE
{
	/// <summary>
	/// The instance is built when the class is first used, and it reads GameServer.Host then.
	/// LoadRemoteUrls must run again after the host changes.
	/// </summary>
	public static pjBASE _inst = new pjBASE();

	private string _remoteUrlRoot;

	public pjBASE()
	{
		LoadRemoteUrls();
	}

	// リモートURLの基点を読み直す(接続先はサーバーの設定)
	public void LoadRemoteUrls()
	{
		_remoteUrlRoot = GameServer.Host;
	}

	public string GetRemoteUrl(string path)
	{
		return _remoteUrlRoot + path;
	}

	// コードの状態が指定の状態か(コード用ページがメンテナンス中なら無効)
	public bool isValidCode(NebulaUtility.NebulaCodeReson reason)
	{
		return !NebulaUtility.IsMaintenance && AppInformation.GetInstance().CodeState == reason;
	}
}
