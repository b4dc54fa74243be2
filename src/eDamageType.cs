/// <summary>
/// Damage kinds numbered 0 to 6, from Normal through Miss.
/// </summary>
public enum eDamageType
{
	Normal,
	Skill,
	Critical,
	Guard,
	Counter,
	Force,
	Miss
}
