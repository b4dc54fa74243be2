/// <summary>
/// Four world status values numbered 1 to 4, with no member at 0.
/// </summary>
public enum WorldStatus1
{
	ws_status_1 = 1,
	ws_status_2,
	ws_status_3,
	ws_status_4
}
