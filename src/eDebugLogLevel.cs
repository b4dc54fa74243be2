/// <summary>
/// Debug log levels, with Default at 0, Web at 1, Noah at 2 and Verbose at 3.
/// </summary>
public enum eDebugLogLevel
{
	Default,
	Web,
	Noah,
	Verbose
}
