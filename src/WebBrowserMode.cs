/// <summary>
/// Browser mode, with web_external at 0 and web_internal at 1.
/// </summary>
public enum WebBrowserMode
{
	web_external,
	web_internal
}
