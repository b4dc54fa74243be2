/// <summary>
/// Treasure kinds numbered 0 to 7, from card through gold.
/// </summary>
public enum TreasureKind
{
	card,
	chara_rf,
	weapon_rf,
	weapon_ev,
	item,
	stone,
	event_point,
	gold
}
