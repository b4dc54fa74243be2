/// <summary>
/// Card kinds: character, weapon evolve, weapon reinforce and character reinforce, numbered 0 to 3.
/// </summary>
public enum CardType
{
	Chara,
	WeaponEvolve,
	WeaponReinforce,
	CharaReinforce
}
