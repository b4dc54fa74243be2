public enum eCharaType
{
	PLAYER,
	Enemy,
	ALL,
	MAX = 2
}
