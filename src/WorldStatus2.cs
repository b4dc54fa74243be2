/// <summary>
/// A second set of four world status values, numbered 1 to 4.
/// </summary>
public enum WorldStatus2
{
	ws_status2_1 = 1,
	ws_status2_2,
	ws_status2_3,
	ws_status2_4
}
