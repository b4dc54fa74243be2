/// <summary>
/// Character sides, with PLAYER at 0, ENEMY at 1, and ALL and MAX both at 2.
/// </summary>
public enum eCharaType
{
	PLAYER,
	ENEMY,
	ALL,
	MAX = 2
}
