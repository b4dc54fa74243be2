/// <summary>
/// eParty.Plan takes PARTY_MAX, which is 5, placing it after the normal party slots.
/// </summary>
public static class Defines
{
	public enum eParty
	{
		Plan = MasterDataTable.PARTY_MAX,	// 計画(戦略)パーティは通常パーティの後に続く
	}
}
