/*
 * Checks the card list UI. This covers CardListItem built from the PartyCardItem resource,
 * PanelCardList and PanelPartyList assembled by hand from bare components, the new-card lists of
 * SeqReward, and CardSelectState with WeaponInfo. Card adds a PdCard to the saved character's
 * cards, where party slots find it by setsort. Item wraps a CardInfo as Sub member data and
 * initialises the item under an owner panel. Private fields are read through Get.
 */
using System.Collections.Generic;
using System.Linq;
using AnimationOrTween;
using CardData;
using UnityEngine;
using Xunit;

public class CardListTests : GameTest
{
	const string Lock = "proof_lock_ico.png__GUI__card_list__card_list_prefab", UnLock = "proof_unlock_ico.png__GUI__card_list__card_list_prefab";
	readonly Texture2D _dummy;

	public CardListTests()
	{
		// Registered as the dummy card texture, which the items show as their card image.
		_dummy = new Texture2D(4, 4);
		EngineHost.AddResource(ResourceName.DUMMY_CARD_TEXTURE, _dummy);
	}

	static T Make<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	static PdCard Card(int setsort, int rarity)
	{
		// An hpRate of 40 fills the growth gauge to 0.4.
		PdCard c = new PdCard { setsort = setsort, rarity = rarity, hpRate = 40 };
		SaveDataManager.SaveData.Character.Cards.Add(c);
		return c;
	}

	static CardListItem Item(CardInfo info, Component owner)
	{
		CardListItem item = GameObjectUtil.LoadResourceObject("PartyCardItem").GetComponent<CardListItem>();
		item.transform.parent = owner.transform;
		item.Initialize(Make<CardResourceManager>("Res"), owner.gameObject, new PartyManager.MemberData(info, PartyManager.CharacterType.Sub));
		return item;
	}

	static CardListItem Item(PdCard card) => Item(new CardInfo(card), Make<PanelCardList>("CardList"));

	[Fact]
	public void CardListItemShowsItsCardAndSelectPlaysUiSound3()
	{
		// The UI sound 3 resource lets OnButtonSelect play on the main camera's AudioSource;
		// rarity 4 picks UISTAR_PATH[4].
		EngineHost.AddResource(string.Format(ResourceName.UISE_PATH, 3), new AudioClip("se3", 0.5f));
		CardListItem item = Item(Card(3, 4));
		Assert.Same(_dummy, item._spriteCard.mainTexture);
		Assert.Equal(ResourceName.UISTAR_PATH[4], item._rarityStar.spriteName);
		Assert.Equal(0.4f, item._growthGage.fillAmount, 3);
		item.SendMessage("OnButtonSelect");
		Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void LockButtonTogglesTheLockAndStoresItOnTheCard()
	{
		PdCard card = Card(3, 1);
		CardListItem item = Item(card);
		// A second SetLockState(true) on an unlocked card keeps the Lock sprite and the white info
		// button.
		item.SetLockState(true);
		item.SetLockState(true);
		Assert.Equal(Lock, item._lockIcon.spriteName);
		Assert.Equal(Color.white, item._btnInfo.GetComponent<UISprite>().color);
		// Together with the next test: a Lock sprite on a _nullLockIcon left as created refuses
		// the click, while hiding _nullLockIcon or showing an UnLock sprite lets it through.
		item._nullLockIcon.SetActive(false);
		// Each accepted click flips both the item and the card, and unlocking shows the UnLock
		// sprite.
		item._btnInfo.SendMessage("OnClick");
		Assert.True(item.Locked && card.isLocked);
		item._btnInfo.SendMessage("OnClick");
		Assert.False(item.Locked || card.isLocked);
		Assert.Equal(UnLock, item._lockIcon.spriteName);
	}

	[Fact]
	public void LockClickIsIgnoredUnderTheShownLockIconAndALockedCardGetsNoButton()
	{
		PdCard card = Card(3, 1);
		CardListItem item = Item(card);
		item.SetLockState(true);
		item._btnInfo.SendMessage("OnClick");
		Assert.False(item.Locked || card.isLocked);
		item._lockIcon.spriteName = UnLock;
		item._btnInfo.SendMessage("OnClick");
		Assert.True(card.isLocked);
		// Once the card is locked, SetLockState(true) disables the info button, keeps the UnLock
		// sprite, removes its click handlers and greys it to 0.5.
		item.SetLockState(true);
		Assert.False(item._btnInfo.isEnabled);
		Assert.Equal(UnLock, item._lockIcon.spriteName);
		Assert.Empty(item._btnInfo.onClick);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), item._btnInfo.GetComponent<UISprite>().color);
	}

	[Fact]
	public void PartyTagAndDisplaySwitches()
	{
		CardListItem item = Item(Card(3, 1));
		// For sale shows the price tag but not the ring tag, and a party tag hides the price tag
		// again.
		item.SetItemForSale(true, true);
		Assert.True(item._nullPriceTag.activeSelf && !item._nullRingTag.activeSelf);
		item.SetPartyTag(PartyManager.CharacterType.Party, 0, true);
		Assert.Equal(new[] { ResourceName.CardTopFrame_Main, ResourceName.CardBottomFrame_Main, ResourceName.CardMarkBase_Main, "MAIN" },
			new[] { item._cardFrameTop.spriteName, item._cardFrameBtm.spriteName, item._tagBase.spriteName, item._tagTxt.text });
		Assert.False(item._nullPriceTag.activeSelf);
		// A Sub tag puts the index after the text, so index 1 gives "SUB1", together with the Sub
		// frames and base.
		item.SetPartyTag(PartyManager.CharacterType.Sub, 1, false);
		Assert.Equal(new[] { ResourceName.CardTopFrame_Sub, ResourceName.CardBottomFrame_Sub, ResourceName.CardMarkBase_Sub, "SUB1" },
			new[] { item._cardFrameTop.spriteName, item._cardFrameBtm.spriteName, item._tagBase.spriteName, item._tagTxt.text });
		item.SetSellPrice(true);
		item.SetCostInfo(false);
		item.EnableCollider(false);
		item.SetLocalPositionX(42f);
		Assert.True(item._nullPriceTag.activeSelf && !item._nullCost.activeSelf);
		Assert.All(item.GetComponentsInChildren<BoxCollider>(true), c => Assert.False(c.enabled));
		Assert.Equal(42f, item.transform.localPosition.x);
		item.DisableItem();
		Assert.False(item._nullCardItem.activeSelf);
		item.EnableItem();
		Assert.True(item._nullCardItem.activeSelf);
		item.HideItem();
		Assert.False(item._nullCardItem.activeSelf);
		item.SetCardTex(false);
		Assert.False(item._nullItemRoot.activeSelf);
		item.SetCardTex(true);
		Assert.True(item._nullItemRoot.activeSelf);
	}

	static PanelCardList CardList()
	{
		PanelCardList p = Make<PanelCardList>("PanelCardList");
		p._listPanel = Make<UIPanel>("List", p.transform).gameObject;
		p._listRootChara = Make<UIGrid>("Grid", p._listPanel.transform);
		Make<UISprite>("A", p._listRootChara.transform);
		Make<UISprite>("B", p._listRootChara.transform);
		p._tweenChara = Make<TweenPosition>("Chara", p.transform);
		p._tweenSortButton = Make<TweenPosition>("Sort", p.transform);
		// Both tweens start disabled and the chara tween's object inactive, so BringIn can be seen
		// switching them on.
		p._tweenChara.enabled = p._tweenSortButton.enabled = false;
		p._tweenChara.gameObject.SetActive(false);
		p._noCardInfo = Make<UILabel>("NoCard", p.transform);
		p._listTag = Make<UISprite>("Tag", p.transform);
		p._nullCardNum = new GameObject("Num").transform;
		return p;
	}

	[Fact]
	public void CardListBringsInOnceAndDismisses()
	{
		PanelCardList p = CardList();
		// The first BringIn starts both tweens and tints the two grid sprites white at alpha 0.22.
		p.BringIn();
		Assert.True(p._tweenChara.gameObject.activeSelf && p._tweenChara.enabled && p._tweenSortButton.enabled);
		Assert.All(p._listRootChara.GetChildList(), w => Assert.Equal(new Color(1f, 1f, 1f, 0.22f), w.color));
		Run(1.1f);
		// After 1.1 s a second BringIn enables neither tween, so the list is brought in once.
		p.BringIn();
		Assert.False(p._tweenChara.enabled || p._tweenSortButton.enabled);
		// Dismiss plays the tweens in reverse and sets the grid sprites' alpha to 0.
		p.Dismiss();
		Assert.True(p._tweenChara.enabled && p._tweenSortButton.playDirection == Direction.Reverse);
		Assert.All(p._listRootChara.GetChildList(), w => Assert.Equal(0f, w.alpha));
	}

	[Fact]
	public void CardListTweenReceiversHideAndSoftClip()
	{
		PanelCardList p = CardList();
		// Dismiss on a list never brought in leaves the chara tween disabled.
		p.Dismiss();
		Assert.False(p._tweenChara.enabled);
		// With the "Done" name passed, each tween still gets a single callback named
		// TweenReceiverCardList or TweenReceiverSortBtn, and both report success when executed.
		p.SetTweenEventReceiver(p.gameObject, "Done");
		Assert.Equal("TweenReceiverCardList", p._tweenChara.onFinished.Single().methodName);
		Assert.Equal("TweenReceiverSortBtn", p._tweenSortButton.onFinished.Single().methodName);
		Assert.True(p._tweenChara.onFinished[0].Execute() && p._tweenSortButton.onFinished[0].Execute());
		// Hide(true) deactivates the grid, the no-card label, the tag and the card-number node.
		p.Hide(true);
		Assert.False(p._listRootChara.gameObject.activeSelf || p._noCardInfo.gameObject.activeSelf || p._listTag.gameObject.activeSelf || p._nullCardNum.gameObject.activeSelf);
		// The Selling list type sets the panel to soft clipping.
		p.SetClippingType(PartyManager.ListType.Selling);
		Assert.Equal(UIPanel.ClippingType.SoftClip, p._listPanel.GetComponent<UIPanel>().clipping);
	}

	static PanelPartyList PartyList()
	{
		PanelPartyList p = Make<PanelPartyList>("PanelPartyList");
		p._resourceManager = Make<CardResourceManager>("Res", p.transform);
		p._dragPanel = Make<UIDraggablePanel>("Drag", p.transform);
		p._dragPanel.gameObject.AddComponent<UIPanel>();
		p._uiTable = Make<UITable>("Table", p._dragPanel.transform);
		p._tweenParty = Make<TweenPosition>("Tween", p.transform);
		p._tweenParty.enabled = false;
		p._nullPartyItem = Enumerable.Range(0, PartyUtil.kNormalSlotNum).Select(i => new GameObject("Null" + i)).ToArray();
		p._emptyBox = new[] { new GameObject("E0"), new GameObject("E1"), new GameObject("E2") };
		p._btnSetMainParty = Make<UIButton>("SetMain", p.transform);
		p._mainBtnAnim = new GameObject("Anim");
		return p;
	}

	static CardListItem[] Items(PanelPartyList p) => p._uiTable.GetComponentsInChildren<CardListItem>(true);

	[Fact]
	public void PartyListShowsTheMainPartysSlotsAndBringsIn()
	{
		Card(3, 1);
		Card(7, 4);
		Card(5, 2);
		// Slots hold setsort values with -1 for empty, so items 0, 2 and 5 show cards, and slot 2
		// holds the rarity-4 card.
		SaveDataManager.SaveData.Parties[0] = new[] { 3, -1, 7, -1, -1, 5 };
		PanelPartyList p = PartyList();
		p.CreatePartyList(0);
		CardListItem[] items = Items(p);
		// There is one item per normal slot, named Player(0) onward, each with the Main top frame,
		// and the placeholders are deactivated.
		Assert.Equal(Enumerable.Range(0, PartyUtil.kNormalSlotNum).Select(i => "Player(" + i + ")"), items.Select(i => i.name));
		Assert.All(p._nullPartyItem, g => Assert.False(g.activeSelf));
		Assert.All(items, i => Assert.Equal(ResourceName.CardTopFrame_Main, i._cardFrameTop.spriteName));
		Assert.Equal(new[] { true, false, true, false, false, true }, items.Select(i => i._nullCardItem.activeSelf));
		Assert.Equal(ResourceName.UISTAR_PATH[4], items[2]._rarityStar.spriteName);
		// Only the last slot shows the select arrow.
		Assert.Equal(new[] { false, false, false, false, false, true }, items.Select(i => i._nullSelectArrow.activeSelf));
		// BringIn sets the clip range and a zero drag-panel position, plays the tween forward
		// after 0.2 s and shows the set-main button; one 0.03 s frame already moves the drag
		// panel.
		p.BringIn();
		Assert.Equal(new Vector4(0f, -95f, 640f, 200f), p._dragPanel.panel.clipRange);
		Assert.Equal(Vector3.zero, p._dragPanel.transform.localPosition);
		Assert.True(p._tweenParty.enabled && p._tweenParty.playDirection == Direction.Forward);
		Assert.Equal(0.2f, p._tweenParty.delay, 3);
		Assert.True(p._btnSetMainParty.gameObject.activeSelf);
		EngineHost.Step(0.03f);
		Assert.NotEqual(Vector3.zero, p._dragPanel.transform.localPosition);
	}

	[Fact]
	public void SupportPartyShowsTheMainPartysSlotsAsAnotherParty()
	{
		Card(3, 1);
		SaveDataManager.SaveData.MainParty = 1;
		// With MainParty 1, CreatePartyList(PARTY_MAX) shows party 1's slots as Sub items, and
		// SetMainPartyTagState then hides the set-main button.
		SaveDataManager.SaveData.Parties[1] = new[] { -1, 3, -1, -1, -1, -1 };
		PanelPartyList p = PartyList();
		p.CreatePartyList(MasterDataTable.PARTY_MAX);
		CardListItem[] items = Items(p);
		Assert.True(items[1]._nullCardItem.activeSelf && !items[0]._nullCardItem.activeSelf);
		Assert.Equal(ResourceName.CardTopFrame_Sub, items[1]._cardFrameTop.spriteName);
		p.SetMainPartyTagState();
		Assert.False(p._btnSetMainParty.gameObject.activeSelf);
	}

	[Fact]
	public void PartyListHideSlidesThePanelAndScrollingSwitches()
	{
		PanelPartyList p = PartyList();
		// Hide(true) deactivates the panel, which ends 0.4 s later at x 340; Hide(false)
		// reactivates it at x 0, with y staying -65 both ways.
		p.Hide(true);
		Assert.False(p.gameObject.activeSelf);
		Run(0.4f);
		Assert.Equal(new Vector3(340f, -65f, 0f), p.transform.localPosition);
		p.Hide(false);
		Assert.True(p.gameObject.activeSelf);
		Assert.Equal(new Vector3(0f, -65f, 0f), p.transform.localPosition);
		p.DisableScrollList(true);
		Assert.False(p._dragPanel.enabled);
	}

	static List<CardInfo> Last => (List<CardInfo>)Get(typeof(SeqReward), "_lastGetCardList");

	[Fact]
	public void ClearNewCardListRemovesTheLastCardsItemsFromTheList()
	{
		SeqReward.CreateNewCardList();
		PanelGetCardList owner = Make<PanelGetCardList>("GetList");
		CardInfo old = new CardInfo(new PdCard()), now = new CardInfo(new PdCard()) { listItem = owner };
		CardListItem oldItem = Item(old, owner), nowItem = Item(now, owner);
		List<CardInfo> cur = (List<CardInfo>)Get(typeof(SeqReward), "_currentGetCardList");
		Last.Add(old);
		cur.Add(now);
		// Clearing destroys the item of the last list's card, keeps the current card's item,
		// empties both lists and drops the queue; == null is Unity's check for a destroyed object.
		SeqReward.ClearNewCardList();
		Assert.True(oldItem == null && nowItem != null);
		Assert.Empty(Last);
		Assert.Empty(cur);
		Assert.Null(Get(typeof(SeqReward), "_getCardListQueue"));
	}

	[Fact]
	public void NewCardListsAreEmptiedAndWithoutACurrentCardNoItemIsRemoved()
	{
		SeqReward.CreateNewCardList();
		List<CardInfo> last = Last;
		CardInfo old = new CardInfo(new PdCard());
		CardListItem item = Item(old, Make<PanelGetCardList>("GetList"));
		last.Add(old);
		// A second CreateNewCardList keeps the same list object and empties it.
		SeqReward.CreateNewCardList();
		Assert.Same(last, Last);
		Assert.Empty(last);
		last.Add(old);
		// With no current card, clearing removes no item but still empties the last list;
		// CreateNewCardList then makes the queue again.
		SeqReward.ClearNewCardList();
		Assert.True(item != null);
		Assert.Empty(last);
		SeqReward.CreateNewCardList();
		Assert.NotNull(Get(typeof(SeqReward), "_getCardListQueue"));
	}

	[Fact]
	public void SelectStateHidesItsPanelAndWeaponInfoShowsTheSecretSkill()
	{
		CardSelectState s = Make<CardSelectState>("State");
		s._nullPanel = new GameObject("Panel");
		// Selecting hides the state's panel, and WeaponInfo shows the name of the card's secret
		// skill.
		s.SetState(CardSelectState.SelectState.Selecting, "", false);
		Assert.False(s._nullPanel.activeSelf);
		WeaponInfo w = Make<WeaponInfo>("Weapon");
		w._spEffectName = Make<UILabel>("Name", w.transform);
		w.Initialize(new CardInfo(new PdCard()) { _secretSkillResource = new skillParameter { Name = "Hidden" } });
		Assert.Equal("Hidden", w._spEffectName.text);
	}
}
