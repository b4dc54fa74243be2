// Webページ(リモートURLからのパス)
public static class WEB_LINK
{
	/// <summary>
	/// Relative paths that pjBASE.GetRemoteUrl appends to the remote URL root.
	/// </summary>
	public const string GALVITIA = "official/";
	public const string CREDIT = "credit/";
}
