/// <summary>
/// Character states, with None at -1 and then Walk at 0 through Extra at 16.
/// </summary>
public enum eCharaState
{
	None = -1,
	Walk,
	WalkWarn,
	Wait,
	WaitWarn,
	Attack,
	SpAttack,
	Shot,
	SpShot,
	Guard,
	Stun,
	ColliHit,
	DamageS,
	DamageL,
	Dead,
	Win,
	Skill,
	Extra
}
