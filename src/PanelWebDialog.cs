// Webページをウェブビューで表示するダイアログ
public class PanelWebDialog
{
	/// <summary>
	/// The resolved URL, kept so that Destroy closes the web view only while it still shows this
	/// page.
	/// </summary>
	private string _url;

	public void Show(string link)
	{
		_url = pjBASE._inst.GetRemoteUrl(link);
		WebView.Open(_url, null);
	}

	public void Back()
	{
		Destroy();
	}

	// このダイアログのページが開いていれば閉じる
	public void Destroy()
	{
		if (WebView.CurrentUrl == _url)
			WebView.Close(false);
	}
}
