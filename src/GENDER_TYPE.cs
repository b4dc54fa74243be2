/// <summary>
/// Kind values, running from None at 0 through Gel at 13.
/// </summary>
public enum GENDER_TYPE
{
	None,
	Human,
	Bone,
	Shadow,
	Goblin,
	Treant,
	Boss,
	Oni,
	Lizard,
	Dragon,
	Golem,
	Giant,
	Beast,
	Gel
}
