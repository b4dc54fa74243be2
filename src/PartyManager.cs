/*
 * Part of PartyManager holding the card-list enums and texts, the sort and filter state, and the
 * player's cards as MemberData lists in _memberList, indexed by CharacterType. Static per-list
 * arrays hold sort settings. sortListType, set from a filter by setSortListType, picks which array
 * setCardSortIndex writes and how SortCards groups the Sub list. makeVoiceActorList and
 * makeGraphicDesignerList must run before the matching sort: they fill _locked, _unlocked and the
 * display and filter arrays that the sorts read. Other methods rebuild Party and Sub from saved
 * slots and reset compose, lock and card flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CardData;

public partial class PartyManager
{
	#region Enums
	/// <summary>
	/// Max is 6, so setCardSortIndex accepts only list types 0 to 5, though the per-list sort
	/// arrays below have 12 entries.
	/// </summary>
	public enum ListType		// List情報を取り出す際の条件
	{
		Party_Select,			// パーティ編成リストから取り出し
		Party_Other,			// パーティ編成に入っていないカードを取得
		Compose_Base,			// 合成画面の進化合成対象リスト
		Compose_Resource,		// 合成画面の強化合成対象リスト
		Selling,				// 売却画面のリスト
		PositionModify,			// 並び替え画面のリスト
		Max,
	};
	/// <summary>
	/// These values are used as indices into _memberList: Party 0, Sub 1, None 2, SP 3.
	/// </summary>
	public enum CharacterType : int	// 種類
	{
		Party,					// パーティに入っているキャラ
		Sub,					// パーティに入っていない待機キャラ
		None,					// カードパックからロードしていない
		SP,						// ガチャ生成カード
		Max,
	};
	/// <summary>
	/// ChangeTypeCompose and RemoveComposedCards index _memberList with these numbers directly. So
	/// Base uses slot 0 and Resource slot 1, the same slots as CharacterType.Party and Sub.
	/// </summary>
	public enum ComposeType		// 合成に使用される
	{
		Base,					// 進化、売却の対象:ゲーム進行で入手可
		Resource,				// 強化、売却の対象:素材
		Sell,					// 売却の対象:いらないカード
		None,					// 合成できない
		Max,
	};
	/// <summary>
	/// There are fourteen values before Max (14), one per entry of _sortTypeTxt in the same order.
	/// </summary>
	public enum SortType		// ソートタイプ
	{
		Default,		// デフォルト(図鑑NO順)
		GetOrder,		// 入手順（リミテッドロード順ではなく、SaveData.Character.Cards配列の並び順でソート）//
		Rarity_High,	// レアリティ順（降順）
		Rarity_Low,		// レアリティ順（昇順）
		Cost_High,		// コスト順（降順）
		Cost_Low,		// コスト順（昇順）
		Lv_High,		// Lv順（降順）
		Lv_Low,			// Lv順（昇順）
		HP_High,		// HP順
		Atk_High,		// 攻撃力順
		Name,			// 名前順
		CardNum_High,	// カード番号降順
		SellValue_High,	// 売却値順（降順）
		SellValue_Low,	// 売却値順（昇順）
		Max,
	};
	/// <summary>
	/// Twelve values, None 0 through GraphicDesigner 11, matching _filterTypeTxt by position;
	/// VoiceActor is 10.
	/// </summary>
	public enum FilterType
	{
		None,
		Warrior,
		Shield,
		Archery,
		Wizard,
		Healer,
		LimitBreak,
		CharaRein,
		WeaponRein,
		WeaponEvo,
		VoiceActor,
		GraphicDesigner,
		Max,
	}
	public enum eSortListType
	{
		kNormal = 0,
		kVoiceActor,
		kGraphicDesigner,
		kAbilityType,
	};

	#endregion

	#region フィルター、ソート種別
	private static eSortListType _kSortListType;
	public static eSortListType sortListType { get { return _kSortListType; } private set { _kSortListType = value; } }
	/// <summary>
	/// Maps a filter to a sort list kind. The two name filters get their own kinds, the nine job
	/// and reinforcement filters share kAbilityType, and None or Max falls to kNormal.
	/// </summary>
	public static void setSortListType( FilterType filter_type )
	{
		switch( filter_type )
		{
		case FilterType.GraphicDesigner: sortListType = eSortListType.kGraphicDesigner; break;
		case FilterType.VoiceActor:      sortListType = eSortListType.kVoiceActor;      break;
		case FilterType.WeaponEvo:
		case FilterType.WeaponRein:
		case FilterType.CharaRein:
		case FilterType.LimitBreak:
		case FilterType.Healer:
		case FilterType.Wizard:
		case FilterType.Archery:
		case FilterType.Shield:
		case FilterType.Warrior:         sortListType = eSortListType.kAbilityType;     break;
		default:
			sortListType = eSortListType.kNormal;
			break;
		}

	}

		// カード検索の日本語テキスト
	public static readonly string[] _filterTypeTxt =
	{ // matches FilterType
		"指定なし",		// None
		"戦士",			// Warrior
		"盾装備",		// Shield
		"弓装備",		// Archery
		"魔法使い",		// Wizard
		"回復",			// Healer
		"リミットブレイク",	// LimitBreak
		"キャラ強化",		// CharaRein
		"武器強化",		// WeaponRein
		"武器進化",		// WeaponEvo
		"声優",			// VoiceActor
		"イラスト",		// GraphicDesigner
	};
	/// <summary>
	/// Display texts rebuilt by makeVoiceActorList. The public sortVoiceActorList holds the filter
	/// strings at the same positions and stays null until the first build.
	/// </summary>
	static string[] _sortVoiceActorList     = { };
	public static string[] sortVoiceActorList { get; private set; }
	
	static string[] _sortGraphicDesignerList = { };
	public static string[] sortGraphicDesignerList { get; private set; }

	static string[] _sortAbilityTypeList = { };
	public static string[] sortAbilityTypeList { get; private set; }
	skillParameter.eSkillFilterType[] _sortAbilityTypeList_enum;

	public static readonly string[] _noStr =
	{
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"なし",
		"指定なし",
		"指定なし",
		"指定なし",
	};
	#endregion


	//-- Commont UI-Datas.
	public static readonly string[] _sortTypeTxt =
	{ // matches SortType
		"指定なし",
		"入手順",
		"レアリティ順(降順)",
		"レアリティ順(昇順)",
		"コスト順(降順)",
		"コスト順(昇順)",
		"レベル順(降順)",
		"レベル順(昇順)",
		"体力順(降順)",
		"攻撃力順(降順)",
		"名前順(明るさ順)",
		"カード図鑑番号順",
		"売却値順(降順)",
		"売却値順(昇順)",
	};

	public static string[] sortTextArray { get; private set; }

	public static readonly int _maxPartySetNum = 6;


	#region MemberDataクラス
	/// <summary>
	/// Pairs a card with its character type and compose type. The properties read straight through
	/// _cardInfo, so a MemberData built with a null card throws when they are used.
	/// </summary>
	public class MemberData
	{
		public CardInfo _cardInfo;
		public CharacterType _type;
		public ComposeType _composeType;
		public MemberData(CardInfo info,CharacterType type)
		{
			_cardInfo = info;
			_type = type;
			_composeType = ComposeType.None;
		}
		public MemberData(CardInfo info,CharacterType type,ComposeType composeType)
		{
			_cardInfo = info;
			_type = type;
			_composeType = composeType;
		}
		public int rarity { get { return _cardInfo.cardData.rarity; } }
		public int hpRate { get { return _cardInfo.cardData.hpRate; } }
		public bool IsLocked { get { return _cardInfo.isLocked; } }
		public long dbID { get { return _cardInfo.cardData.id; } }
	}
	#endregion


	//-- Privates.
	private List<MemberData>[] _memberList;
	private CardListItem _changeTarget;
	private int _compBaseID;
	private bool _isPartyMemberChanged;
	private bool _isOtherMemberChanged;
	private bool _needRegistParty;
	private int _mainPartyIdx;
	private List<long> _curLockedCard;


	#region FilterとSort
	// カードソート
	static SortType[] _cardSortType =
	{
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
		SortType.Cost_High,
	};
	/// <summary>
	/// Per-list raw sort indices, used instead of _cardSortType while sortListType is kVoiceActor.
	/// The graphic-designer and ability-type arrays below do the same for their kinds.
	/// </summary>
	static int[] _cardSortType_VoiceActor =
	{
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
	};
	static int[] _cardSortType_GraphicDesigner =
	{
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
	};
	static int[] _cardSortType_AbilityType =
	{
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
	};

	/// <summary>
	/// makeVoiceActorList and makeGraphicDesignerList read entry 1 (ListType.Party_Other) when
	/// building their heading filter string.
	/// </summary>
	public static FilterType[] _cardFilterType =
	{
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
		FilterType.None,
	};

	/// <summary>
	/// Writes one sort setting for a list type: into the int array of the active name or ability
	/// sort kind if there is one, else into _cardSortType. With kNormal, list_type Selling (4) and
	/// index 3 set _cardSortType[4] to Rarity_Low. With kVoiceActor the same call sets
	/// _cardSortType_VoiceActor[4] to 3. List types outside 0 to 5 are ignored.
	/// </summary>
	public static void setCardSortIndex( ListType list_type, int index )
	{
		int[] arr_type = null;
		// The log looks up _sortTypeTxt[index], so index must be 0 to 13 even when it goes into an
		// int array.
		Debug.LogWarning("setSortIndex: index=" + index + " : sortType=" + _sortTypeTxt[index]);
		if( sortListType == eSortListType.kVoiceActor )
		{
			arr_type = _cardSortType_VoiceActor;
		}
		else if( sortListType == eSortListType.kGraphicDesigner )
		{
			arr_type = _cardSortType_GraphicDesigner;
		}
		else if( sortListType == eSortListType.kAbilityType )
		{
			arr_type = _cardSortType_AbilityType;
		}
		
		if( list_type >=0 && list_type < ListType.Max )
		{
			if( null != arr_type )
			{
				arr_type[(int)list_type] = index;
			}
			else
			{
				_cardSortType[(int)list_type] = (SortType)index;
			}
		}
	}

	/// <summary>
	/// Distinct name values of locked and unlocked cards. Both must be assigned before the first
	/// make call, which clears them first.
	/// </summary>
	private List<long> _locked;
	private List<long> _unlocked;

	private void makeVoiceActorList( List<MemberData> org )
	{
		_locked.Clear();
		_unlocked.Clear();

		List<long> lockedArray   = new List<long>();  // ロック:カード単位
		List<long> unlockedArray = new List<long>(); // 非ロック:カード単位

		foreach( var member in org )
		{// 全て舐める。
			// Each value is recorded once per bucket, so a value found on both locked and unlocked
			// cards appears in both lists.
			var array = (member._cardInfo.isLocked)? lockedArray : unlockedArray;
			if( !array.Contains( member._cardInfo.voice_actor ) )
			{
				array.Add( member._cardInfo.voice_actor );
			}
		}
		_locked   = lockedArray;
		_unlocked = unlockedArray;
		_locked  .Sort();
		_unlocked.Sort();

		var arrayText = new List<string>();
		var arrayList = new List<string>();
		// フィルタ設定
		{
			// Entry 0 is the None text with an empty filter. sort_voice_actor later overwrites
			// text 0 with the current sort name.
			arrayText.Add( _filterTypeTxt[(int)FilterType.None] );
			arrayList.Add( "" );
			int filterNum = (int)FilterType.VoiceActor;
			arrayText.Add( _filterTypeTxt[filterNum] );
			// FilterType formats as its name, so with the default setting this string is
			// "None:10".
			arrayList.Add( string.Format( "{0}:{1}", _cardFilterType[(int)ListType.Party_Other], filterNum ) );
			// cast_people_nameフィルタ追加
			{
				foreach( long text in _locked )
				{
					arrayText.Add( " - " + text );
					// One entry per value, locked ones first. Value 42 gives the text " - 42" and
					// the filter "0:10,11:42".
					arrayList.Add( string.Format( "0:{0},{1}:{2}", filterNum, filterNum + 1, text ) );
				}
				foreach( long text in _unlocked )
				{
					arrayText.Add( " - " + text );
					arrayList.Add( string.Format( "0:{0},{1}:{2}", filterNum, filterNum + 1, text ) );
				}
			}
		}
		// Both arrays are written together and have 2 + locked + unlocked entries, so text and
		// filter strings stay aligned by index.
		_sortVoiceActorList = arrayText.ToArray();
		sortVoiceActorList  = arrayList.ToArray();
	}

	/// <summary>
	/// Same build as makeVoiceActorList, but on graphic_designer values with filter number 11. The
	/// heading filter defaults to "None:11", and value 42 gives "0:11,12:42".
	/// </summary>
	private void makeGraphicDesignerList( List<MemberData> org )
	{
		_locked.Clear();
		_unlocked.Clear();
		
		List<long> lockedArray   = new List<long>();  // ロック:カード単位
		List<long> unlockedArray = new List<long>(); // 非ロック:カード単位

		foreach( var member in org )
		{// 全て舐める。
			var array = (member._cardInfo.isLocked)? lockedArray : unlockedArray;
			if( !array.Contains( member._cardInfo.graphic_designer ) )
			{
				array.Add( member._cardInfo.graphic_designer );
			}
		}
		_locked   = lockedArray;
		_unlocked = unlockedArray;
		_locked  .Sort();
		_unlocked.Sort();

		
		var arrayText = new List<string>();
		var arrayList = new List<string>();
		// フィルタ設定
		{
			arrayText.Add( _filterTypeTxt[(int)FilterType.None] );
			arrayList.Add( "" );
			int filterNum = (int)FilterType.GraphicDesigner;
			arrayText.Add( _filterTypeTxt[filterNum] );
			arrayList.Add( string.Format( "{0}:{1}", _cardFilterType[(int)ListType.Party_Other], filterNum ) );
			// illustrator_name追加
			{
				foreach( long text in _locked )
				{
					arrayText.Add( " - " + text );
					arrayList.Add( string.Format( "0:{0},{1}:{2}", filterNum, filterNum + 1, text ) );
				}
				foreach( long text in _unlocked )
				{
					arrayText.Add( " - " + text );
					arrayList.Add( string.Format( "0:{0},{1}:{2}", filterNum, filterNum + 1, text ) );
				}
			}
		}
		_sortGraphicDesignerList = arrayText.ToArray();
		sortGraphicDesignerList  = arrayList.ToArray();
	}



	#endregion
	
	
	private PartyForm[] _forms;


	//-- public methods.
	public void ResetComposeState()
	{
		// Sets composeType back to None for every card in every _memberList slot, so each slot
		// must be non-null here.
		foreach( var array in _memberList )
		{
			foreach( var info in array )
			{
				info._cardInfo.composeType = ComposeType.None;
			}
		}
	}

	/// <summary>
	/// Removes Sub cards whose evolveEnd is true and isEvolve false. The first pass only decides
	/// whether any such card exists.
	/// </summary>
	public void ResetResourceList()
	{
		List<PdCard> resourceCards = new List<PdCard>();
		foreach( var _member in _memberList[(int)CharacterType.Sub] )
		{
			if( _member._cardInfo.evolveEnd && !_member._cardInfo.isEvolve )
			{ // 進化終わってる＆突入不可能のカードを抜く
				resourceCards.Add( _member._cardInfo.cardData );
			}
		}
		// 取り出し
		if( resourceCards.Count > 0 )
		{
			// Walking backwards lets entries be removed by position without skipping the next one.
			for( int i=_memberList[(int)CharacterType.Sub].Count-1; i>=0; --i )
			{ 
				 var _member = _memberList[(int)CharacterType.Sub][i];
				// 進化終わってる＆突入不可能のカードを抜く
				if( _member._cardInfo.evolveEnd && !_member._cardInfo.isEvolve )
				{ 
					if( _member._cardInfo.isLocked )
					{
						// illustrator_name is taken out of the lock bucket that matches the card.
						// List.Remove drops only its first occurrence.
						_locked.Remove( _member._cardInfo.illustrator_name );
					}
					else
					{
						_unlocked.Remove( _member._cardInfo.illustrator_name );
					}
					_memberList[(int)CharacterType.Sub].Remove( _member );
				}
			}
		}
	}
	public void SetChangeTarget( CardListItem target ) { _changeTarget = target; }
	// カードを外すか戻す
	void ResetPartyMember( int partyIdx )
	{// パーティから外した時用
		// Rebuilds Sub without any card whose setsort equals one of the first kNormalSlotNum saved
		// slots of partyIdx; cards with setsort -1 are kept. Saved slots {3, 7, ...} remove the
		// Sub card with setsort 7.
		List<MemberData> subArray = new List<MemberData>();
		var saveDataParty = SaveDataManager.GetPartyList( partyIdx );
		foreach( var member in _memberList[(int)CharacterType.Sub])
		{
			bool exclude = false;
			for( int i=0; i<PartyUtil.kNormalSlotNum; i++ )
			{
				// パーティセットNoの配列を回し、そのNoに対応するカードならリストから除外するためフラグを立てる
				if( member._cardInfo.setsort != -1 && saveDataParty[i] == member._cardInfo.setsort )
				{
					exclude = true;
					break;
				}
			}
			if( !exclude ) subArray.Add( member );
		}
		_memberList[(int)CharacterType.Sub] = subArray;
	}
	/// <summary>
	/// Checks that each saved slot of partyIdx can be matched by a Party card. If so, Party is
	/// reordered to the saved slot order and Sub loses cards that share a bf_charaid with the new
	/// party. Otherwise the Party and Sub lists are merged.
	/// </summary>
	public void ResetMainPartyList( int partyIdx )
	{// メインパーティ入れ替え用
		var mainArray = new List<MemberData>();
		List<int> areadyCardList = new List<int>();
		var saveDataParty = SaveDataManager.GetPartyList( partyIdx );
		// メンバー数分作成
		for( int memberNo=0; memberNo<saveDataParty.Length; memberNo++ )
		{
			// 番号初期化
			int cardNo = -1;
			// パーティ所持カードを回す
			foreach( var member in _memberList[(int)CharacterType.Party])
			{
				// 使用済みチェック
				if( areadyCardList.Contains(member._cardInfo.setsort) ) continue;
				// パーティ内に無いキャラなら使用候補として追加
				if( member._cardInfo.setsort == -1 )
				{
					// cardNo ends as the setsort of the last matching card in the scan. Because an
					// unplaced card's setsort is -1, ending on such a card looks the same as
					// finding none.
					cardNo = member._cardInfo.setsort;
				}
				// パーティキャラの中で、パーティ内の自分がいた場所と同じメンバーなら使用候補として追加
				else if( saveDataParty[memberNo] == member._cardInfo.setsort )
				{
					cardNo = member._cardInfo.setsort;
				}
			}
			// 既存の場所に空きが無い場合はNoを割り振りループ終了.
			if(cardNo == -1)
			{
				_needRegistParty = true;
				break;
			}
			// 利用済み番号リストに足す
			areadyCardList.Add(cardNo);
		}
		// 無かった場合
		if(_needRegistParty)
		{
			// The check reads the field, so a true value left from an earlier call also takes this
			// branch. Party gains all Sub cards, and Sub becomes a separate copy of that merged
			// list.
			_memberList[(int)CharacterType.Party].AddRange(_memberList[(int)CharacterType.Sub]);
			_memberList[(int)CharacterType.Sub].Clear();
			_memberList[(int)CharacterType.Sub] = null;
			_memberList[(int)CharacterType.Sub] = new List<MemberData>(_memberList[(int)CharacterType.Sub] = _memberList[(int)CharacterType.Party]);
		}
		else
		{
			areadyCardList.Clear();
			// メンバー数分作成
			foreach(var menber in saveDataParty)
			{
				int seqNo=0;
				// パーティ所持キャラを回して.
				foreach( var info in _memberList[(int)CharacterType.Party])
				{
					// 保存No.と一致するキャラを追加
					if(info._cardInfo.setsort == menber)
					{
						if( areadyCardList.Contains(seqNo) ) continue;
						// Cards are collected in saved-slot order. Saved {5, 2} with Party
						// setsorts [2, 5, -1] gives [card 5, card 2], and the -1 card leaves
						// Party.
						mainArray.Add(info);
					}
					// Noの加算
					seqNo++;
				}
			}
			_memberList[(int)CharacterType.Party] = mainArray;
			// 他に入ってるかげ
			int charaID;
			var subArray = new List<MemberData>();
			foreach( var member in _memberList[(int)CharacterType.Sub] )
			{
				charaID = -1;
				// A Sub card matches only when its bf_charaid equals that of a party card whose
				// value is not -1. FindIndex returns -1 when no party card matches, and those Sub
				// cards are kept.
				charaID = _memberList[(int)CharacterType.Party].FindIndex( value => (member._cardInfo.bf_charaid == value._cardInfo.bf_charaid) && (-1 != value._cardInfo.bf_charaid) );
				
				// 入ってるキャラならスキップ
				if( -1 != charaID ) continue;
				subArray.Add( member );
			}
			_memberList[(int)CharacterType.Sub] = subArray;
		}
	}

	// イベントキャラのロックフラグを見て回す(変身前限定).
	public void ClearChangedFlgParty()
	{
		// Clears isLocked on party cards with a positive bf_charaid. Resetting _needRegistParty
		// below means the next ResetMainPartyList picks its branch from its own scan.
		foreach( var info in _memberList[ (int)CharacterType.Party ] )
		{
			if( info._cardInfo.bf_charaid > 0 )
			{
				info._cardInfo.isLocked = false;
			}
		}
		_needRegistParty = false;
	}
	/// <summary>
	/// Sets noChara on Sub cards with a positive bf_charaid; cards with 0 or negative values are
	/// left as they are.
	/// </summary>
	public void ClearChangedFlgOther()
	{
		foreach( var info in _memberList[ (int)CharacterType.Sub ] )
		{
			if( info._cardInfo.bf_charaid > 0 )
			{
				info._cardInfo.noChara = true;
			}
		}
	}

	/// <summary>
	/// A null target is ignored. Otherwise the card is tagged with typeTo, and a new SP-type
	/// wrapper is appended to the _memberList slot numbered by typeTo.
	/// </summary>
	public void ChangeTypeCompose( CardInfo target, ComposeType typeTo )
	{
		if( null != target )
		{
			// コンポーネント切替
			target.composeType    = typeTo;
			// 合成リストに追加する.
			_memberList[ (int)typeTo ].Add( new MemberData( target, CharacterType.SP ) );
		}
	}

	public void RemoveComposedCards( ComposeType type )
	{
		List<MemberData> baseArray = new List<MemberData>();
		// 進化合成に投げたカードは完全に抜く.
		foreach( var info in _memberList[ (int)type ] )
		{
			bool exist = true;
			foreach( var member in _memberList[ (int)type ] )
			{
				if( info._cardInfo.illustID == member._cardInfo.illustID )
				{
					exist = false;
					break;
				}
			}
			if( exist )
			{
				info._cardInfo.composeType = ComposeType.None;
			}
			else
			{
				baseArray.Add( info );
			}
		}
		// The slot gets a new list object, so references to the old list keep its old contents.
		_memberList[ (int)type ] = baseArray;
	}
	

	/// <summary>
	/// Resets every entry of _cardSortType to Rarity_High and leaves the three int arrays
	/// untouched.
	/// </summary>
	public static void InitSortType()
	{
		for( int i=0; i<_cardSortType.Length; i++ )
		{
			_cardSortType[i] = SortType.Rarity_High;
		}
	}

	/// <summary>
	/// Groups org by voice_actor for list slot index. A prefix chosen by index (11, 7, 6, a party
	/// slot when org[0] is Sub, or a plan range) plus the value forms each Comparer key. The result
	/// order is: locked cards with no listed value, then locked groups in descending value order
	/// (each group is inserted at the front), then unlocked cards with no listed value, then
	/// unlocked groups in ascending order. _locked [3, 8] puts group 8 before group 3.
	/// </summary>
	private void sort_voice_actor( ref List<MemberData> org, int index )
	{
		// Requires makeVoiceActorList to have run, since the array starts empty. index must also
		// be below 12 for _cardSortType.
		_sortVoiceActorList[0] = _sortTypeTxt[(int)_cardSortType[index]];

		string text = string.Empty;
		if( 11 == index )
		{// 売却
			text = "売却/";
		}
		else if( 7 == index )
		{// 合成
			text = "強化:合成/";
		}
		else if( 6 == index )
		{// 合成
			text = "進化:合成/";
		}
		else if( org[0]._type == PartyManager.CharacterType.Sub )
		{// 各パーティ
			for( int i = 0; i < (int)PartyUtil.eSlot.Yggdrasil; i++ )
			{
				if( index == i )
				{
					text = "パーティ:"+(i+1).ToString()+"/";
				}
			}
		}
		else if( index >= (int)PartyUtil.eSlot.Yggdrasil && index < (int)UserType.Max )
		{
			text = "計画:戦略:"+(index - (int)Defines.eParty.Plan).ToString()+"/";
		}



		List<MemberData> header = org.FindAll( x => x._cardInfo.isLocked );
		foreach( long target in _locked )
		{
			Predicate<MemberData> detect = x => (x._cardInfo.voice_actor == target );
			List<MemberData> voiceActor = header.FindAll( detect );
			
			Comparer comparer = new Comparer( text+target, SortType.Rarity_High );
			comparer.Sort( ref voiceActor );
			// Each grouped card also leaves header, so the leftover locked cards sorted next are
			// only those without a value in _locked.
			foreach( var card in voiceActor ) { org.Remove(card); header.Remove(card); }
			org.InsertRange( 0, voiceActor );
		}
		
		{
			Comparer comparer = new Comparer( text+"非検索", SortType.Rarity_High );
			comparer.Sort( ref header );
			foreach( var card in header ) org.Remove(card);
			org.InsertRange( 0, header );
		}
		
		header = org.FindAll( x => !x._cardInfo.isLocked );
		foreach( long target in _unlocked )
		{
			Predicate<MemberData> detect = x => (x._cardInfo.voice_actor == target );
			List<MemberData> voiceActor = header.FindAll( detect );
			
			Comparer comparer = new Comparer( text+target, SortType.Rarity_High );
			comparer.Sort( ref voiceActor );
			foreach( var card in voiceActor ) org.Remove(card);
			for( int i = 0; i < voiceActor.Count; ++i ){
				org.Add( voiceActor[i] );
			}
		}
	}
	

	/// <summary>
	/// Same grouping as sort_voice_actor, keyed on graphic_designer. makeGraphicDesignerList must
	/// have run first.
	/// </summary>
	private void sort_graphic_designer( ref List<MemberData> org, int index )
	{
		_sortGraphicDesignerList[0] = _sortTypeTxt[(int)_cardSortType[index]];
		
		string text = string.Empty;
		if( 11 == index )
		{// 売却
			text = "売却/";
		}
		else if( 7 == index )
		{// 合成
			text = "強化:合成/";
		}
		else if( 6 == index )
		{// 合成
			text = "進化:合成/";
		}
		else if( org[0]._type == PartyManager.CharacterType.Sub )
		{// 各パーティ
			for( int i = 0; i < (int)PartyUtil.eSlot.Yggdrasil; i++ )
			{
				if( index == i )
				{
					text = "パーティ:"+(i+1).ToString()+"/";
				}
			}
		}
		else if( index >= (int)PartyUtil.eSlot.Yggdrasil && index < (int)UserType.Max )
		{
			text = "計画:戦略:"+(index - (int)Defines.eParty.Plan).ToString()+"/";
		}
		
		
		
		List<MemberData> header = org.FindAll( x => x._cardInfo.isLocked );
		foreach( long target in _locked )
		{
			Predicate<MemberData> detect = x => (x._cardInfo.graphic_designer == target );
			List<MemberData> voiceActor = header.FindAll( detect );
			
			Comparer comparer = new Comparer( text+target, SortType.Rarity_High );
			comparer.Sort( ref voiceActor );
			foreach( var card in voiceActor ) { org.Remove(card); header.Remove(card); }
			org.InsertRange( 0, voiceActor );
		}
		
		{
			Comparer comparer = new Comparer( text+"非検索", SortType.Rarity_High );
			comparer.Sort( ref header );
			foreach( var card in header ) org.Remove(card);
			org.InsertRange( 0, header );
		}
		
		header = org.FindAll( x => !x._cardInfo.isLocked );
		foreach( long target in _unlocked )
		{
			Predicate<MemberData> detect = x => (x._cardInfo.graphic_designer == target );
			List<MemberData> voiceActor = header.FindAll( detect );
			
			Comparer comparer = new Comparer( text+target, SortType.Rarity_High );
			comparer.Sort( ref voiceActor );
			foreach( var card in voiceActor ) org.Remove(card);
			for( int i = 0; i < voiceActor.Count; ++i ){
				org.Add( voiceActor[i] );
			}
		}
	}
	
	/// <summary>
	/// Sorts only when org is non-empty and its first card is Sub type. The name kinds use the
	/// grouping sorts. kAbilityType updates the label and sorts unless list slot 7 holds
	/// SortType.Max. kNormal uses sortAbilityByJobOrParty.
	/// </summary>
	private void SortCards( ref List<MemberData> org, SortType type, int partyIdx )
	{
		if( org.Count > 0 && org[0]._type == PartyManager.CharacterType.Sub )
		{// 副
			switch( sortListType )
			{
			case eSortListType.kVoiceActor:      this.sort_voice_actor(      ref org, partyIdx );break;
			case eSortListType.kGraphicDesigner: this.sort_graphic_designer( ref org, partyIdx );break;
			case eSortListType.kAbilityType:
				{
					_sortAbilityTypeList[0] = _sortTypeTxt[(int)_cardSortType[partyIdx]];
					if( _cardSortType[7] != SortType.Max )
					{
						sortAbilityByJobOrParty( ref org, partyIdx );
					}
				}
				break;
			default:             this.sortAbilityByJobOrParty( ref org, partyIdx );break;
			}
		}
	}

}
