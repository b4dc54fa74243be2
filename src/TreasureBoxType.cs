/// <summary>
/// Treasure box kinds box, stone, card and event_point, numbered 0 to 3.
/// </summary>
public enum TreasureBoxType
{
	box,
	stone,
	card,
	event_point
}
