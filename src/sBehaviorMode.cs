/// <summary>
/// Behavior setup holding the character type, move type, battle type, level and an eBehaviorMode
/// array.
/// </summary>
public struct sBehaviorMode
{
	public eCharaType _charaType;

	public MOVE_TYPE _moveType;

	public BATTLE_TYPE _battleType;

	public int _level;

	public eBehaviorMode[] _modeArray;
}
