/// <summary>
/// Banner categories, where PremiumGacha shares value 1 with Gacha and InfoApp shares 6 with
/// Information.
/// </summary>
public enum BannerType
{
	Unknown,
	Gacha,
	PremiumGacha = 1,
	CompMapEvent,
	RaidBoss,
	SpecialQuest,
	ChainQuest,
	Information,
	InfoApp = 6,
	InfoExt,
	Shop,
	Compose,
	Present,
	Max
}
