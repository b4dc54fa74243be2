/// <summary>
/// Five effect kinds, numbered 0 to 4 from FIRE through BLIND.
/// </summary>
public enum EFFECT_FLAG
{
	FIRE,
	ICE,
	POISON,
	SLOW,
	BLIND
}
