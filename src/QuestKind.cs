/// <summary>
/// Quest kind, either Place at 0 or Route at 1.
/// </summary>
public enum QuestKind
{
	Place,
	Route
}
