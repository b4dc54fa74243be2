/// <summary>
/// Battle kind, either a quest battle at 0 or a raid boss at 1.
/// </summary>
public enum BattleMode
{
	Quest,
	RaidBoss
}
