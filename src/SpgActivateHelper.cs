// アプリの起動設定.
public class SpgActivateHelper
{
	/// <summary>
	/// A shared instance through which the offline-mode switch is read and set.
	/// </summary>
	public static readonly SpgActivateHelper Default = new SpgActivateHelper();

	//オフラインモードを使うか
	public bool IsEnableOfflineMode { get; set; }
}
