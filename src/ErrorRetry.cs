/// <summary>
/// Retry settings, with Infinite at -1, Never at 0, Normal at 3 and Long at 10.
/// </summary>
public enum ErrorRetry
{
	Infinite = -1,
	Never,
	Normal = 3,
	Long = 10
}
