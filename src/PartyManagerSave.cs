/*
 * Builds a PartyManager from the current save data and sorts its member lists. GetPartyManager
 * caches one instance and rebuilds it whenever SaveDataManager.SaveData returns a different
 * object, so a reloaded save gets fresh lists. The constructor puts the main party's cards into
 * the Party list in slot order and all other cards into Sub. Sorting first orders by the Comparer
 * for the party's sort type. A stable OrderBy then regroups by job or by party slot, and keeps the
 * comparer's order among ties.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using CardData;

// PartyManager's construction from the save data, and its sorting.
public partial class PartyManager
{
	private static PartyManager _instance;
	private SaveDataManager.Data _saveData;

	// セーブデータが読み直されたら作り直す
	public static PartyManager GetPartyManager()
	{
		// This compares references, so a reloaded Data object forces a new instance even when its
		// content is equal.
		if( _instance == null || _instance._saveData != SaveDataManager.SaveData )
		{
			_instance = new PartyManager();
		}
		return _instance;
	}

	private PartyManager()
	{
		_saveData = SaveDataManager.SaveData;
		_memberList = new List<MemberData>[(int)CharacterType.Max];
		for( int i = 0; i < _memberList.Length; i++ ) _memberList[i] = new List<MemberData>();
		_locked = new List<long>();
		_unlocked = new List<long>();
		_mainPartyIdx = _saveData.MainParty;

		// メインパーティのカードはスロット順にParty、残りはSub
		int[] party = SaveDataManager.GetPartyList( _mainPartyIdx );
		List<PdCard> cards = _saveData.Character.Cards;
		foreach( int setsort in party )
		{
			// Empty slots (-1) match no card, and a setsort held by no card adds nothing for that
			// slot.
			PdCard card = cards.Find( c => setsort != -1 && c.setsort == setsort );
			if( card != null ) _memberList[(int)CharacterType.Party].Add( new MemberData( new CardInfo( card ), CharacterType.Party ) );
		}
		foreach( PdCard card in cards )
		{
			// Example: party {3,-1,7,-1,-1,-1} makes the cards with setsort 3 and 7 Party members,
			// and every other card, including setsort -1, becomes Sub.
			if( card.setsort == -1 || Array.IndexOf( party, card.setsort ) < 0 )
				_memberList[(int)CharacterType.Sub].Add( new MemberData( new CardInfo( card ), CharacterType.Sub ) );
		}
	}

	// 職業順、またはパーティのスロット順 (同じ所はリストのソート種別順)
	private void sortAbilityByJobOrParty( ref List<MemberData> org, int partyIdx )
	{
		SortType type = _cardSortType[partyIdx];
		new Comparer( _sortTypeTxt[(int)type], type ).Sort( ref org );
		if( sortListType == eSortListType.kAbilityType )
		{
			org = org.OrderBy( x => x._cardInfo.cardData.job ).ToList();
		}
		else if( partyIdx < MasterDataTable.PARTY_MAX )
		{
			int[] party = SaveDataManager.GetPartyList( partyIdx );
			// Cards outside the party get int.MaxValue and sort last, so party {7,3,...} puts
			// setsort 7 before 3. An index at or past PARTY_MAX skips this reordering.
			org = org.OrderBy( x => ( x._cardInfo.setsort == -1 || Array.IndexOf( party, x._cardInfo.setsort ) < 0 ) ? int.MaxValue : Array.IndexOf( party, x._cardInfo.setsort ) ).ToList();
		}
	}

	public class Comparer
	{
		private string _name;
		private SortType _type;

		public Comparer( string name, SortType type )
		{
			_name = name;
			_type = type;
		}

		// "_High"は降順、それ以外は昇順 (同じ値は元の順)
		public void Sort( ref List<MemberData> list )
		{
			Debug.Log( "Sort " + _name + " by " + _type );
			// The direction comes from the enum name, so any SortType ending in _High sorts
			// descending.
			list = _type.ToString().EndsWith( "_High" ) ? list.OrderByDescending( Key ).ToList() : list.OrderBy( Key ).ToList();
		}

		private IComparable Key( MemberData member )
		{
			PdCard card = member._cardInfo.cardData;
			switch( _type )
			{
			// GetOrder keys on the card's position in the save's card list, found with default
			// equality.
			case SortType.GetOrder:			return SaveDataManager.SaveData.Character.Cards.IndexOf( card );
			case SortType.Rarity_High:
			case SortType.Rarity_Low:		return card.rarity;
			case SortType.Cost_High:
			case SortType.Cost_Low:			return card.cost;
			case SortType.Lv_High:
			case SortType.Lv_Low:			return card.lv;
			case SortType.HP_High:			return card.hp;
			case SortType.Atk_High:			return card.atk;
			case SortType.Name:				return card.name;
			case SortType.SellValue_High:
			case SortType.SellValue_Low:	return card.sellPrice;
			default:						return card.no;		// Default, CardNum_High
			}
		}
	}
}
