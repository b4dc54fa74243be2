/// <summary>
/// Quest parameter kind, with Drama at 0, Free at 1 and Battle at 2.
/// </summary>
public enum QuestKindPrm
{
	Drama,
	Free,
	Battle
}
