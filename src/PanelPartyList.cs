/*
 * Unity component that builds and shows the card rows of one party. CreatePartyList loads one
 * PartyCardItem prefab per normal slot under the UITable and initializes each CardListItem from
 * the party's slot settings. BringIn resets the scroll view, sets up the tags, runs the per-box
 * tween and turns on a per-frame reset of the draggable panel. Hide and Dismiss change the
 * object's active state, and DisableScrollList switches dragging off and on.
 */
using UnityEngine;
using System.Collections.Generic;
using CardData;

public class PanelPartyList :MonoBehaviour {
	/************************************************
	* inspector
	************************************************/
	public CardResourceManager	_resourceManager;
	public UITable				_uiTable;
	public UITweener			_tweenParty;
	/// <summary>
	/// CreatePartyList indexes this array from 0 to PartyUtil.kNormalSlotNum - 1, so it needs at
	/// least that many entries.
	/// </summary>
	public GameObject[]			_nullPartyItem;
	/// <summary>
	/// TweenReceiverPartyList runs one tween pass per entry of this array.
	/// </summary>
	public GameObject[]			_emptyBox;
	public UIDraggablePanel		_dragPanel;
	public UIButton				_btnSetMainParty;	// メインパーティ設定切り替えボタン
	public GameObject			_mainBtnAnim;		// メイン状態のアニメ
	public UISprite				_btnSprite;			// 切り替えボタンスプライト
	
	
	/************************************************
	* private variables
	************************************************/
	private GameObject					_seqObj;
	private PartyManager				_partyManager;
	private List<CardListItem>			_listItemsMain;
	private List<CardListItem>			_listItemsSub;
	private int							_curPartyIdx;
	/// <summary>
	/// BringIn sets this to true. While it stays true, Update repeats the drag reset every frame.
	/// </summary>
	private bool						_updatePanel;
	private readonly string				_spriteSetMain		= "btn_row_setmain.png__GUI__gamemain__gamemain_prefab";
	private readonly string				_spriteMainParty	= "MAIN_PARTY.png__GUI__party_edit__party_edit_prefab";
	
	
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Both calls repeat every frame while the flag holds; nothing in Update clears it.
		if( _updatePanel )
		{
			// ドラッグエリア再設定
			_dragPanel.ResetPosition();
			// カードの位置を補正する.
			_dragPanel.panel.FindChildrenPosition( 0 );
		}
	}
	
	
	
	/************************************************
	* public static methods
	************************************************/
	public void InitPartyList( GameObject sequenceObj, PartyManager partyManager )
	{
		_seqObj = sequenceObj;
		_partyManager = partyManager;
	}
	
	
	public void CreatePartyList( int partyIdx )
	{
		// The index is kept so that SetMainPartyTagState later checks the same party.
		_curPartyIdx = partyIdx;
		int[] mainIdx = PartyUtil.GetDefaultPartySetting(partyIdx);
		int[] subIdx = PartyUtil.GetDefaultSubPartySetting(partyIdx);
		// Indices at or above PARTY_MAX take their main slots from the player's displayed support
		// party instead of the default setting. Such parties also never get the Main_Player item
		// type below.
		if(partyIdx >= MasterDataTable.PARTY_MAX)
		{ // サポートパーティ
			mainIdx = PlayerStatus.GetDisplaySupportPartyMember();
		}
		for( int i = 0; i < PartyUtil.kNormalSlotNum; i++ )
		{
			_nullPartyItem[i].SetActive( false );
		}
		// 各リストアイテム作成。 -------------------------------
		_listItemsMain = new List<CardListItem>();
		// Each call creates a fresh list and loads fresh prefabs under the table. Rows from an
		// earlier call are not removed here. mainIdx needs one setting per slot, at least
		// kNormalSlotNum entries.
		for( int i = 0; i < PartyUtil.kNormalSlotNum; i++ )
		{// キャラ
			// コンポーネント取得
			GameObject go = GameObjectUtil.LoadResourceObject("PartyCardItem");
			go.name = "Player(" + i + ")";
			go.transform.parent = _uiTable.transform;
			// Assigning transform.parent keeps the world transform, which can leave an odd local
			// scale under the table, so the scale is reset to one.
			go.transform.localScale = Vector3.one;
			CardListItem myItem = go.GetComponent<CardListItem>();
			if( myItem )
			{
				// Main_Player is used only for a normal party (index below PARTY_MAX) that the
				// save data marks as main. Every other case gets Other.
				if( partyIdx < MasterDataTable.PARTY_MAX
					&& SaveDataManager.IsMainParty( partyIdx ) )
				{
					myItem.Initialize( this, _resourceManager, i, CardListItem.PartyType.Main_Player );
				}
				else
				{
					myItem.Initialize( this, _resourceManager, i, CardListItem.PartyType.Other );
				}
				myItem.CreateCardInfoWithSave( PartyManager.CharacterType.Party, mainIdx[i] );
				// The main-card mark is on only for the slot whose setting equals
				// PartyUtil.eSlot.Yggdrasil.
				myItem.ToggleMainCard( mainIdx[i] == ((int)PartyUtil.eSlot.Yggdrasil) );
			}
			else
			{
				// The null item is still added below, so _listItemsMain keeps one entry per slot
				// index.
				Debug.LogError( "CardListItem is null in index(" + i + ")." );
			}
			// リストに追加
			_listItemsMain.Add( myItem );
		}
	}
	
	// カードリストの位置を初期化
	private void ResetListPositon()
	{
		_dragPanel.ResetPosition();
		// カードの位置を補正する.
		_dragPanel.panel.FindChildrenPosition( 0 );
		// The local position is zeroed before the clip rectangle is set, so the fixed rectangle
		// applies to the panel at its reset place.
		_dragPanel.transform.localPosition = Vector3.zero;
		_dragPanel.panel.SetClipRect( 0f, -95f, 640f, 200f );
	}
	
	
	/// <summary>
	/// Positions are reset before the tags and the tween run, then scrolling is enabled. Only after
	/// that does the per-frame reset in Update start.
	/// </summary>
	public void BringIn()
	{
		// 初期化
		ResetListPositon();
		// セットアップ
		SetLeaderTag();
		SetMainPartyTagState();
		// Tween
		TweenReceiverPartyList();
		DisableScrollList( false );
		_updatePanel = true;
	}
	
	public void Dismiss()
	{
		gameObject.SetActive( false );
	}
	
	public void Hide( bool hide )
	{
		gameObject.SetActive( !hide );
		// When hiding, the track runs from (640, -65) to (340, -65) over 0.3 s. When showing, both
		// points are (0, -65), so the panel is held there.
		HTween.Start( this.transform, new HTween.Track("position", new List<Vector3>{
			(hide)? new Vector3( 640f, -65f, 0f) : new Vector3(0f,-65f,0f),
			(hide)? new Vector3( 340f, -65f, 0f) : new Vector3(0f,-65f,0f)
		}, 0.3f ) );
	}
	
	
	public void SetLeaderTag()
	{
	}
	
	public void DisableScrollList( bool disable )
	{
		// The argument is inverted: true turns the draggable panel component off. BringIn passes
		// false so dragging is allowed.
		_dragPanel.enabled = !disable;
	}
	
	
	public void OnCardTap( CardListItem listItem )
	{
	}
	
	public void OnButtonSelect( CardListItem listItem )
	{
	}
	
	public void SetMainPartyTagState()
	{
		_btnSetMainParty.gameObject.SetActive( SaveDataManager.IsMainParty( _curPartyIdx ) );
		// Deactivating and then reactivating the object makes Unity call its OnDisable and
		// OnEnable, so anything that starts on enable starts over.
		_mainBtnAnim.SetActive( false );
		_mainBtnAnim.SetActive( true );
	}

	void SelectSetMain()
	{
		
	}
	
	void SetAllCardTex( bool set )
	{
	}
	
	void TweenReceiverPartyList()
	{
		// Every pass drives the same _tweenParty. It adds a one-shot PlayForward delegate and a
		// one-shot call to OnFinishedTweenReceiver, which gets this pass's box as its parameter.
		for( int i = 0; i < _emptyBox.Length; i++ )
		{
			List<EventDelegate.Parameter> paramList = new List<EventDelegate.Parameter>();
			paramList.Add( new EventDelegate.Parameter(_emptyBox[i]) );
			EventDelegate finishEvent = new EventDelegate( this, "OnFinishedTweenReceiver", paramList );
			EventDelegate ed = new EventDelegate();
			ed.target = _tweenParty;
			ed.methodName = "PlayForward";
			finishEvent.oneShot = true;
			// The delay grows by 0.1 s per box index, e.g. i = 3 gives 0.3 s. It is written on the
			// shared tweener, so each pass overwrites the previous value.
			_tweenParty.delay = 0.1f*i;
			EventDelegate.Add( _tweenParty.onFinished, ed, true );
			EventDelegate.Add( _tweenParty.onFinished, finishEvent, true );
			_tweenParty.PlayForward();
			_tweenParty.onFinished.Clear();
		}
	}
}
