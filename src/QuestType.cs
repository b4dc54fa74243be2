/// <summary>
/// Quest types starting from None at -1, where EventSub and Max both equal 7.
/// </summary>
public enum QuestType
{
	None = -1,
	Chara,
	Campaign,
	Main,
	Other,
	Free,
	Sub,
	Event,
	EventSub = 7,
	Max = 7
}
