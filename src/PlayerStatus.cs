/// <summary>
/// Gives the main party's slot list from the save as the support party.
/// </summary>
public static class PlayerStatus
{
	// サポートとして見せるのはメインパーティ
	public static int[] GetDisplaySupportPartyMember()
	{
		return SaveDataManager.GetPartyList( SaveDataManager.SaveData.MainParty );
	}
}
