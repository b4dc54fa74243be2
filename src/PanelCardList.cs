/*
 * Card list panel that lays out CardListItem objects in a UIGrid, slides itself and its sort
 * button in and out with tweens, and stores lock changes reported by the items. BringIn and
 * Dismiss are guarded by _isPanelIn, so each acts only when the panel is in the opposite state.
 * SetTweenEventReceiver hooks both tweens' finish events to private receivers and records the
 * object and function name given by the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using PartyParameter;

public class PanelCardList : MonoBehaviour
{

	public Transform		_uiRoot;
	public CardResourceManager	_resourceManager;
	
	public GameObject		_listPanel;
	
	public UIGrid			_listRootChara;

	public UITweener		_tweenChara;
	public UITweener		_tweenSortButton;
	
	public GameObject		_btnSort;

	public UILabel			_txtFilterType;
	public UILabel			_txtSortType;

	public GameObject		_nullSortSelect;
	public GameObject		_nullCostInfo;
	public Transform		_nullCardNum;
	
	public UILabel			_txtCost;
	public UILabel			_txtCardNum;
	public UILabel			_noCardInfo;

	public GameObject		_nullScrollBar;
	public Transform		_transScrollBar;

	public UISprite			_listTag;
	
	public Transform		_scrollBorderLeft;
	public Transform		_scrollBorderRight;
	
	private UIPanel			_clippedPanel;
	private UIDraggablePanel	_charaPanel;
	private Transform		_panelTrans;
	
	private List<PartyManager.MemberData>	_cardList;
	private PartyManager.ListType	_listType;

	private GameObject		_seqObj;

	private PartyManager		_partyManager;
	
	private GameObject		_tweenEventReceiver;
	private string			_reciverFuncName;

	private List<CardListItem>	_listItems;
	private DrumRoll		_filterSelectRoll;
	private DrumRoll		_sortSelectRoll;
	private DrumRoll		_sortVoiceActorRoll;
	private DrumRoll		_sortGraphicDesignerRoll;
	private DrumRoll		_sortAbilityTypeRoll;
	private GameObject		_fadeBG;

	private int			_totalCardNum;
	private int			_curSelectNum;
	private int			_totalCost;
	private int			_maxCost;
	
	private PartyManager.FilterType		_filterType;
	
	private static readonly int _itemNum = 0;
	private int			_leftMostIdx;
	private int			_rightMostIdx;
	private int			_anchorIdx;
	private float		_borderLeft;
	private float		_borderRight;
	private bool		_updatePanel;
	/// <summary>
	/// True between BringIn and Dismiss; a second BringIn or Dismiss in a row returns at once.
	/// </summary>
	private bool		_isPanelIn;

	private bool		_updateScrollBar;
	private float		_scrollStep; // スクロールバーステップ
	private float		_scrollPosMax; // こちらと列数から、スクロールされた個数が出ます
	private int			_curPartyIdx;

	private readonly float	_scrollBarSize = 0.483f;
	
	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	public void InitCardList (GameObject sequenceObj, PartyManager partyManager, PartyManager.ListType type)
	{
	}


	public void SetClippingType (PartyManager.ListType type)
	{
		_listPanel.GetComponent<UIPanel>().clipping = UIPanel.ClippingType.SoftClip;
	}

	public void SetConstInfo (int totalCost, int costMax)
	{

	}
	
	public void SetCardNumInfo ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void BringIn ()
	{
		if( _isPanelIn ) return;
		// The tween object is activated first, since a tween on an inactive object does not run.
		_tweenChara.gameObject.SetActive(true);
		
		_tweenChara.PlayTween(true);
		
		foreach( UIWidget widget in _listRootChara.GetChildList() )
		{
			// Grid children are set to alpha 0.22 as the panel comes in; Dismiss sets them to 0.
			widget.color = new Color(1f, 1f, 1f, 0.22f);
		}
		
		_tweenSortButton.PlayTween(true);
		
		_isPanelIn = true;
	}
	
	public void Dismiss ()
	{
		if( ! _isPanelIn ) return;
		_tweenChara.PlayTween(false);
		
		_tweenSortButton.PlayTween(false);
		
		foreach( UIWidget widget in _listRootChara.GetChildList() )
		{
			widget.color = new Color(1f, 1f, 1f, 0f);
		}
		_isPanelIn = false;
	}

	public void Hide(bool hide)
	{
		_listRootChara.gameObject.SetActive(! hide);
		// Whatever hide is, the empty-list notice, list tag and card count are hidden; only the
		// grid follows the flag.
		_noCardInfo.gameObject.SetActive(false);
		_listTag.gameObject.SetActive(false);
		_nullCardNum.gameObject.SetActive(false);
	}

	public void SetTweenEventReceiver(GameObject obj, string funcName)
	{
		_tweenEventReceiver = obj;
		_reciverFuncName = funcName;
		// Each call appends another pair of finish handlers to the tweens, so repeated calls make
		// them fire more than once.
		EventDelegate ed = new EventDelegate(this, "TweenReceiverCardList");
		_tweenChara.onFinished.Add(ed);
		EventDelegate sortBtnEd = new EventDelegate(this, "TweenReceiverSortBtn");
		_tweenSortButton.onFinished.Add(sortBtnEd);
	}

	public void CreateCardList(PartyManager.ListType type, int partyIdx)
	{
	}

	private void ResetListPositon()
	{

	}

	public void SetFocus (int index)
	{
	}

	public void DisableScrollList (bool disable)
	{
	}
	
	private void SetListDispItems(PartyManager.ListType type)
	{
	}
	
	private void ResetCardstate( int idx )
	{
	}
	
	public void OnButtonSelect( CardListItem listItem )
	{
	}

	// ロック状態をカードに保存
	public void ChangeLockedState( CardListItem listItem, bool locked )
	{
		// Called from CardListItem.OnSelectLock; the value is written into the card info held by
		// the item's member data.
		listItem.memberData._cardInfo.isLocked = locked;
	}

	public void OnCardTap( CardListItem listItem )
	{
	}
	
	public void SetCardTex ()
	{
	}


	private void DestoryAllCardList()
	{
	}

	private void BringSortList()
	{

	}
	
	private void SelectFilter (DrumRollItem selectedItem)
	{
	}
	
	private void SelectSort (DrumRollItem selectedItem)
	{
	}

	public void DismissSortPanel()
	{
	}
	
	private void ReplaceTexture (int direction)
	{
	}

	private void UpdateScrollBar ()
	{
	}
	
	private void TweenReceiverCardList ()
	{
	}
	
	private void TweenReceiverSortBtn ()
	{
	}
}
