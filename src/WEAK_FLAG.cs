/// <summary>
/// Weakness kinds, with FIRE at 0 and ICE at 1.
/// </summary>
public enum WEAK_FLAG
{
	FIRE,
	ICE
}
