/// <summary>
/// PARTY_MAX, which is 5, also sets the value of Defines.eParty.Plan.
/// </summary>
public static class MasterDataTable
{
	public const int PARTY_MAX = 5;		// 編成できるパーティ数
}
