/*
 * Displays one card slot in a scrolling card or party list as an NGUI item. A list panel first
 * calls one of the Initialize overloads, which stores the owning panel, the shared resource
 * manager and this item's transform, and puts the dummy texture on the card. Later calls such as
 * SetPartyTag, SetLockState and SetSelectArrow only switch sprites, labels and child objects.
 * CreateCardInfoWithSave can instead rebuild the member data from a saved card found by its
 * setsort. Selection and lock toggles are passed to the PanelCardList on the owner object, which
 * writes the lock state into the card's info.
 */
using UnityEngine;
using PartyParameter;

public partial class CardListItem : MonoBehaviour
{
		public enum SwitchArrowType
		{
				None,
				Switch,
				Leader,
				Max
		}

		public enum PartyType
		{
				Main_Player,
				Other
		}

		public GameObject _nullItemRoot;
		public UITexture _spriteCard;
		public UISprite _cardFrameTop;
		public UISprite _cardFrameBtm;
		public UISprite _tagBase;
		public UILabel _tagTxt;
		public UISprite _jobIcon;
		public UISprite _rarityStar;
		public UIFilledSprite _growthGage;

		public UILabel _name;
		public UILabel _cost;
		public UILabel _lv;
		public UILabel _lvShadow;
		public UILabel _hp;
		public UILabel _attack;

		public GameObject _nullPriceTag;
		public UILabel _price;

		public GameObject _nullRingTag;
		public UILabel _ringNum;

		public GameObject _nullLockIcon;
		public UISprite _lockIcon;
		public UIButton _btnInfo;

		public GameObject _txtMeetQuest;
		public GameObject _nullCost;
		public GameObject _nullCardData;
		public GameObject _nullCardItem;
		public GameObject _nullSelectState;
		public GameObject _nullSelectArrow;

		private Transform _myTrans;
		private PartyManager.MemberData _memData;
		private string _texName;

		private readonly float _normalDataPosY = -34f;
		private readonly float _normalCardPosY = 192.2f;
		private readonly float _sellDataPosY = -24f;
		private readonly float _sellCardItemPosY = 203.2f;
		/// <summary>
		/// Indexed by the integer value of PartyManager.CharacterType in SetPartyTag, so only
		/// values 0 to 2 have a label.
		/// </summary>
		private readonly string[] _txtTag = new string[] { "MAIN", "SUB1", "SUB2" };
		private readonly string _lockIconLock = "proof_lock_ico.png__GUI__card_list__card_list_prefab";
		private readonly string _lockIconUnLock = "proof_unlock_ico.png__GUI__card_list__card_list_prefab";

		private int _partyIdx;
		private int _costVal;
		private int _sellPrice;
		private int _ringEquivalence;

		private GameObject _selectArrow;
		private UISprite _arrowSwitchParty;
		private AnimationClip _arrowAnimClip;
		private CardSelectState _selectState;
		private bool _isMeetChara;
		private GameObject _listPanel;
		private CardResourceManager _resourceManager;
		private UIButtonColor _btnColor;
		private float _scrollBorderLeft;
		private float _scrollBorderRight;

		/// <summary>
		/// Flipped by OnSelectLock and reported to the list panel; SetLockState reads the card's
		/// own _memData.IsLocked, not this property.
		/// </summary>
		public bool Locked { get; set; }
		public PartyManager.MemberData memberData { get { return _memData; } }

		void Awake ()
		{
		}

		/// <summary>
		/// _myTrans and _listPanel are set only here and in the party-list overload, so
		/// SetLocalPositionX and the select and lock handlers need one of them to have run first.
		/// The card starts with the shared dummy texture, and the growth gauge treats hpRate as a
		/// percentage, e.g. 40 gives a fill of 0.4.
		/// </summary>
		public void Initialize (CardResourceManager manager, GameObject owner, PartyManager.MemberData memberData)
		{
				_resourceManager = manager;
				_myTrans = transform;

				_listPanel = owner;
				_memData = memberData;

				_spriteCard.mainTexture = _resourceManager.DummyCardTexture;

				SetRarity (_memData.rarity);

				_growthGage.fillAmount = _memData.hpRate / 100f;
		}

		// パーティリスト用
		public void Initialize (PanelPartyList owner, CardResourceManager manager, int posIdx, PartyType type)
		{
				_resourceManager = manager;
				_myTrans = transform;
				_listPanel = owner.gameObject;
				_spriteCard.mainTexture = _resourceManager.DummyCardTexture;
				// Always tags the slot with the Party character type, so the tag text is the
				// _txtTag entry at Party's index, while the frames follow whether the slot belongs
				// to the main player.
				SetPartyTag (PartyManager.CharacterType.Party, posIdx, type == PartyType.Main_Player);
		}

		// セーブデータからスロットのカードを作る
		public void CreateCardInfoWithSave (PartyManager.CharacterType type, int setsort)
		{
				// The setsort check rejects -1 outright: a requested setsort of -1 never matches a
				// saved card, so the slot is hidden.
				var card = SaveDataManager.SaveData.Character.Cards.Find (c => setsort != -1 && c.setsort == setsort);
				if (card == null) {
						HideItem ();
						return;
				}
				// The saved card is wrapped in a new CardInfo and new member data, replacing
				// whatever Initialize stored.
				_memData = new PartyManager.MemberData (new CardInfo (card), type);
				EnableItem ();
				SetRarity (_memData.rarity);
				_growthGage.fillAmount = _memData.hpRate / 100f;
		}

		public void ToggleMainCard (bool isMain)
		{
				// SetSelectArrow reads only the show flag, so the Leader type does not change what
				// is displayed.
				SetSelectArrow (isMain, SwitchArrowType.Leader);
		}

		public void SetScrollBorder (float left, float right)
		{
				_scrollBorderLeft = left;
				_scrollBorderRight = right;
		}

		void Update ()
		{
		}

		public void SetCardInfo (PartyManager.MemberData memberData)
		{
				// セットごとに見た目とアイテムの初期化を行う
				DisableItem ();
		}

		public void SetPartyTag (PartyManager.CharacterType type, int posIdx, bool isMainParty)
		{
				// Main-party slots get the main frame, base and tag sprites; every other slot gets
				// the sub variants.
				_cardFrameTop.spriteName = isMainParty ? ResourceName.CardTopFrame_Main : ResourceName.CardTopFrame_Sub;
				_cardFrameBtm.spriteName = isMainParty ? ResourceName.CardBottomFrame_Main : ResourceName.CardBottomFrame_Sub;
				_tagBase.spriteName = isMainParty ? ResourceName.CardMarkBase_Main : ResourceName.CardMarkBase_Sub;
				_tagTxt.text = _txtTag [(int)type];
				// Party slots never show a sale price.
				_nullPriceTag.SetActive (false);
				_partyIdx = posIdx;
		}

		public void SetNewTag (bool set)
		{
		}

		public void SetCostInfo (bool show)
		{
				_nullCost.SetActive (show);
		}

		public void SetSelectState (CardSelectState.SelectState state)
		{
				// The overloads fill in an empty message and no message base, ending in
				// CardSelectState.SetState.
				SetSelectState (state, "");
		}

		public void SetSelectState (CardSelectState.SelectState state, string msg)
		{
				SetSelectState (state, msg, false);
		}

		public void SetSelectState (CardSelectState.SelectState state, string msg, bool setMsgBase)
		{
				_selectState.SetState (state, msg, setMsgBase);
		}

		public void SetItemForPresentBox ()
		{
		}

		public void SetLocalPositionX (float posX)
		{
				// Only X changes; the current local Y and Z are kept.
				_myTrans.localPosition = new Vector3 (posX, _myTrans.localPosition.y, _myTrans.localPosition.z);
		}

		public void SetLockState (bool setLockBtn)
		{
				// The lock button mirrors the card: an unlocked card gets an enabled button with
				// the lock sprite and an OnSelectLock click handler, a locked card gets a disabled
				// button with the unlock sprite.
				if (setLockBtn) {
						/* for update lock button */
						bool isEnable = !_memData.IsLocked;
						string name;
						if (isEnable) {
								name = _lockIconLock;
						} else {
								name = _lockIconUnLock;
						}

						// The UIButtonColor is looked up once and cached; if the button has none,
						// the colour setup is skipped.
						if (_btnColor == null) {
								_btnColor = _btnInfo.GetComponent<UIButtonColor> ();
						}

						if (_btnColor != null) {
								_btnColor.tweenTarget = _btnInfo.gameObject;
								_btnColor.defaultColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);
								// Pressed darkens to 80% and disabled to 50% grey, all at full
								// opacity.
								_btnColor.pressed = new Color (0.8f, 0.8f, 0.8f, 1.0f);
								_btnColor.hover = new Color (1.0f, 1.0f, 1.0f, 1.0f);
								_btnColor.disabledColor = new Color (0.5f, 0.5f, 0.5f, 1.0f);
						}

						_btnInfo.isEnabled = isEnable;
						_lockIcon.spriteName = name;

						if (isEnable) {
								EventDelegate ed = new EventDelegate (this, "OnSelectLock");
								EventDelegate.Add (_btnInfo.onClick, ed, false);
						} else {
								// Clear drops every onClick handler on the button, not only
								// OnSelectLock.
								_btnInfo.onClick.Clear ();
						}
				}
		}

		public void SetSelectArrow (bool show, SwitchArrowType type)
		{
				// リスト側で、交代の場合は強引にMainのカードも表示します
				_nullSelectArrow.SetActive (show);
		}

		public void SetItemForSale (bool set, bool showRingTag)
		{
				_nullPriceTag.SetActive (set);
				_nullRingTag.SetActive (false);
		}

		public void SetSellPrice (bool showRingTag)
		{
				_nullPriceTag.SetActive (true);
				_nullRingTag.SetActive (false);
		}

		public void SetCardTex (bool show)
		{
				_nullItemRoot.SetActive (show);
		}

		public void EnableCollider (bool enable)
		{
				// Passing true includes inactive children, so colliders under hidden sub-objects
				// are switched as well.
				BoxCollider[] collida = this.gameObject.GetComponentsInChildren<BoxCollider> (true);
				foreach (BoxCollider c in collida) {
						c.enabled = enable;
				}
		}

		public void EnableItem ()
		{
				_nullCardItem.SetActive (true);
		}

		public void DisableItem ()
		{
				_nullCardItem.SetActive (false);
		}

		public void HideItem ()
		{
				_nullCardItem.SetActive (false);
		}

		public void DeleteResource ()
		{
		}
	
		private void SetRarity (int rarity)
		{
				// rarity is used directly as an index into the star sprite table, so it must be
				// within that array's range.
				_rarityStar.spriteName = ResourceName.UISTAR_PATH [rarity];
		}

		void OnDestroy ()
		{
				DeleteResource ();
		}

		private void OnCardTap ()
		{
				Debug.Log ("TouchID" + _memData.dbID);
		}

		void OnButtonSelect ()
		{
				SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
				// The owner object must carry a PanelCardList component, which decides what
				// selecting this item does.
				_listPanel.GetComponent<PanelCardList> ().OnButtonSelect (this);
		}

		/// <summary>
		/// Taps are ignored while the lock icon root is active in the hierarchy and the icon shows
		/// anything other than the unlock sprite. Otherwise Locked flips, the icon is swapped to
		/// match, and PanelCardList.ChangeLockedState writes the new value into the card's info.
		/// </summary>
		private void OnSelectLock ()
		{
				// リソースが揃ってからボタンを機能させる。
				if (_nullLockIcon.activeInHierarchy && _lockIcon.spriteName != _lockIconUnLock) {
						return;
				}

				SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
				Locked = !Locked;

				string name;
				if (Locked) {
						name = _lockIconLock;
				} else {
						name = _lockIconUnLock;
				}

				_lockIcon.spriteName = name;

				_listPanel.GetComponent<PanelCardList> ().ChangeLockedState (this, Locked);
		}

		private void OnDrag ()
		{
				Debug.Log (gameObject.name);
		}
}
