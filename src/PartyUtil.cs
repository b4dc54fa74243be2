using System;
using System.Linq;

// Party slots: each party has kNormalSlotNum slots holding the setsort of a card (-1: empty).
public static class PartyUtil
{
	public enum eSlot
	{
		Slot1,
		Slot2,
		Slot3,
		Slot4,
		Slot5,
		Yggdrasil,
	}

	public const int kNormalSlotNum = (int)eSlot.Yggdrasil + 1;

	public static int[] GetDefaultPartySetting( int partyIdx )
	{
		return ( partyIdx < MasterDataTable.PARTY_MAX ) ? SaveDataManager.GetPartyList( partyIdx ) : PlayerStatus.GetDisplaySupportPartyMember();
	}

	// パーティに入っていないカードのsetsort
	public static int[] GetDefaultSubPartySetting( int partyIdx )
	{
		int[] party = GetDefaultPartySetting( partyIdx );
		return SaveDataManager.SaveData.Character.Cards.Select( c => c.setsort ).Where( s => s != -1 && Array.IndexOf( party, s ) < 0 ).ToArray();
	}
}
