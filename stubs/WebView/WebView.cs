// Stand-in for the in-app web view plug-in: keeps the pages it opened and the one open now.
using System.Collections.Generic;

public static class WebView
{
	public static readonly List<string> OpenedUrls = new List<string>();
	private static System.Action<bool> _onClosed;

	public static string CurrentUrl { get; private set; }
	public static bool IsOpen { get { return CurrentUrl != null; } }

	public static void Open(string url, System.Action<bool> onClosed)
	{
		CurrentUrl = url;
		OpenedUrls.Add(url);
		_onClosed = onClosed;
	}

	// leave: the user closed the view to leave (true) or went back (false).
	public static void Close(bool leave)
	{
		System.Action<bool> onClosed = _onClosed;
		CurrentUrl = null;
		_onClosed = null;
		if (onClosed != null) onClosed(leave);
	}
}
