/// <summary>
/// Six weapon kinds, from SWORD at 0 through HOLY at 5.
/// </summary>
public enum WeaponKind
{
	SWORD,
	AXE,
	MACE,
	BOW,
	EVIL,
	HOLY
}
