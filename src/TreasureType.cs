/// <summary>
/// Treasure grades None, Normal, Silver and Gold, followed by Max at 4.
/// </summary>
public enum TreasureType
{
	None,
	Normal,
	Silver,
	Gold,
	Max
}
