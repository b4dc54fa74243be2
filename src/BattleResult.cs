/// <summary>
/// Battle outcome, with LOSE at 0, WIN at 1 and TIMEUP at 2.
/// </summary>
public enum BattleResult
{
	LOSE,
	WIN,
	TIMEUP
}
