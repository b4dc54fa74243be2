// Stand-in for the Google Analytics plug-in: StartWithTracker keeps the tracker id.
public static class GA
{
	public static string TrackerId;

	public static void StartWithTracker( string trackerId )
	{
		TrackerId = trackerId;
	}
}
