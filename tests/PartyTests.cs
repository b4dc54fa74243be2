// Tests of the drum-roll picker, the save data, PartyManager and SeqParty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CardData;
using UnityEngine;
using Xunit;
using CT = PartyManager.CharacterType;
using FT = PartyManager.FilterType;
using ST = PartyManager.eSortListType;

/// <summary>
/// Drives the DrumRoll picker, the save file and PartyManager through their public calls and checks
/// the results, reading private fields such as _memberList, _index and _needRegistParty through
/// Get. Drum assembles a picker the way a scene wires it and sends its choices to a Receiver.
/// Restart carries the save file across EngineHost.Reset so that a second start can be checked.
/// Manager writes the main party, its slots and the cards into SaveDataManager before asking for
/// the PartyManager; party slots name cards by their setsort value, with -1 for an empty slot.
/// Several tests set the static sort settings back to normal at their end.
/// </summary>
public class PartyTests : GameTest
{
	/// <summary>
	/// Collects the name of each row the picker hands over, in arrival order, so tests can check
	/// both the latest choice and how many were sent.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public List<string> got = new List<string>();
		/// <summary>
		/// Reached by name: the string passed to Initialize in Drum must match this method's name,
		/// or the picker's choices no longer arrive here.
		/// </summary>
		void SelectParty(DrumRollItem row) { got.Add(row.name); }
	}

	// The picker as a scene wires it: root (tween) / Panel (clipped, draggable) / Grid (vertical).
	static DrumRoll Drum(int defaultIndex, out Receiver rec, params string[] items)
	{
		// The receiver's object also carries SeqParty, and this is the object Initialize gets as
		// the target for choices.
		rec = new GameObject("Parent", typeof(SeqParty)).AddComponent<Receiver>();
		GameObject root = new GameObject("Drum"), panel = new GameObject("Panel"), grid = new GameObject("Grid");
		panel.transform.parent = root.transform;
		grid.transform.parent = panel.transform;
		DrumRoll drum = root.AddComponent<DrumRoll>();
		drum.tween = root.AddComponent<TweenPosition>();
		drum.tween.enabled = false;
		// The clip height of 160 equals two of the 80-high grid cells checked in
		// InitializeMakesIndexedRowsPaddedByTheDefault.
		panel.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 300f, 160f);
		drum.targetPanel = panel.AddComponent<UIDraggablePanel>();
		drum.listGrid = grid.AddComponent<UIGrid>();
		drum.listGrid.arrangement = UIGrid.Arrangement.Vertical;
		// Comes last because it fills listGrid with one DrumRollItem per string, in order, so the
		// fields above are set before it runs.
		drum.Initialize(items.ToList(), defaultIndex, rec.gameObject, "SelectParty");
		return drum;
	}

	/// <summary>
	/// Grid children follow the item order, so child i is the row for items[i].
	/// </summary>
	static DrumRollItem Row(DrumRoll drum, int i) { return drum.listGrid.transform.GetChild(i).GetComponent<DrumRollItem>(); }

	/// <summary>
	/// The true argument takes in inactive objects too, such as the label hidden in the first test,
	/// so every part of the picker must carry the layer.
	/// </summary>
	static void Layers(DrumRoll drum, int layer) { Assert.All(drum.GetComponentsInChildren<Transform>(true), t => Assert.Equal(layer, t.gameObject.layer)); }

	[Fact]
	public void DrumRollBringsInThePickerAndHandsTheChosenRowToTheParent()
	{
		DrumRoll drum = Drum(0, out Receiver rec, "a", "b", "c");
		// A hidden label must not keep BringIn from moving the whole hierarchy, inactive parts
		// included, onto layer 24.
		Row(drum, 0)._label.gameObject.SetActive(false);
		// BringIn with an index hands that row to the parent at once, before the tween has run.
		drum.BringIn(2);
		Assert.Equal(new[] { "DrumRollItem_c" }, rec.got);
		Layers(drum, 24);
		Run(1.2f);
		Assert.Equal(CommonDefine.POPUP_POSITION, drum.transform.localPosition);
		// Once the picker is in place, a click message on a row reaches the parent.
		Row(drum, 1).SendMessage("OnClick");
		Assert.Equal("DrumRollItem_b", rec.got.Last());
	}

	/// <summary>
	/// Every row, not only the default one, gets the same sprite width of 240 plus twice the pad,
	/// and the pad shrinks as the default index grows: with default 2 the pad is 18, so each row is
	/// 276 wide. Rows step down by the 80-unit cell height, so row 3 sits at y = -240.
	/// </summary>
	[Theory]
	[InlineData(0, 48)]
	[InlineData(1, 28)]
	[InlineData(2, 18)]
	[InlineData(3, 8)]
	public void InitializeMakesIndexedRowsPaddedByTheDefault(int defaultIndex, int pad)
	{
		DrumRoll drum = Drum(defaultIndex, out _, "a", "b", "c", "d");
		Assert.Equal(80f, drum.listGrid.cellHeight);
		for (int i = 0; i < 4; i++)
		{
			DrumRollItem row = Row(drum, i);
			Assert.Equal("DrumRollItem_" + "abcd"[i], row.name);
			Assert.Equal(i, Get(row, "_index"));
			Assert.Equal("abcd"[i].ToString(), row._label.text);
			Assert.Equal(240 + 2 * pad, row.GetComponent<UISprite>().width);
			Assert.Equal(-80f * i, row.transform.localPosition.y);
		}
	}

	/// <summary>
	/// Clicks count only after the BringIn tween has finished and while no drag is held; releasing
	/// a drag snaps the panel to the default row, and later clicks move it to the clicked row.
	/// </summary>
	[Fact]
	public void SnapAndClicksWaitForTheTweenAndTheDragRelease()
	{
		DrumRoll drum = Drum(1, out Receiver rec, "a", "b", "c");
		Transform panel = drum.targetPanel.transform;
		Vector3 start = panel.localPosition;
		Run(0.3f);
		drum.BringIn();
		// This click comes right after BringIn, while the tween runs, and 0.5 seconds later it has
		// still neither reported a row nor moved the panel.
		drum.OnClickSelect(Row(drum, 2).gameObject);
		Run(0.5f);
		Assert.Empty(rec.got);
		Assert.Equal(start, panel.localPosition);

		drum.targetPanel.Press(true);
		// Pulls the panel to one end of its range while the press is held; while pressed it stays
		// there with no snap.
		drum.targetPanel.SetDragAmount(0f, 0f, false);
		Vector3 dragged = panel.localPosition;
		Run(0.7f);
		Assert.Equal(dragged, panel.localPosition);
		drum.targetPanel.Press(false);
		// One 0.03-second step after release is enough for the panel to leave the dragged spot for
		// the default row's spot, which belongs to row 1.
		EngineHost.Step(0.03f);
		Vector3 atDefault = panel.localPosition;
		Assert.NotEqual(start, atDefault);
		Assert.NotEqual(dragged, atDefault);

		drum.OnClickSelect(Row(drum, 2).gameObject);
		Assert.NotEqual(atDefault, panel.localPosition);
		// A click on another row moves the panel and reports that row once.
		Assert.Equal("DrumRollItem_c", rec.got.Single());
		drum.OnClickSelect(Row(drum, 1).gameObject);
		// Clicking the default row brings the panel back to exactly where the release snap left
		// it.
		Assert.Equal(atDefault, panel.localPosition);
		drum.OnClickSelect(Row(drum, 0).gameObject);
		// The default position lies between the drag end and row 0's position, bounds included.
		Assert.InRange(atDefault.y, Math.Min(dragged.y, panel.localPosition.y), Math.Max(dragged.y, panel.localPosition.y));
		drum.SetItemText(0, "z");
		Assert.Equal("z", Row(drum, 0)._label.text);
	}

	/// <summary>
	/// Dismiss(false) slides the picker to CommonDefine.near_WAY, puts it on layer 8 and keeps
	/// clicks from being reported, and BringIn undoes both; Dismiss(true) destroys the picker, but
	/// only after its tween has run.
	/// </summary>
	[Fact]
	public void DismissSwitchesClicksOffOrDestroysThePicker()
	{
		DrumRoll drum = Drum(0, out Receiver rec, "a", "b");
		drum.BringIn();
		Run(1.2f);
		drum.Dismiss(false);
		Run(1.2f);
		Assert.Equal(CommonDefine.near_WAY, drum.transform.localPosition);
		Layers(drum, 8);
		drum.OnClickSelect(Row(drum, 1).gameObject);
		Assert.Empty(rec.got);
		drum.BringIn();
		Run(1.2f);
		Layers(drum, 24);
		drum.Dismiss(true);
		// A Unity object tests false once destroyed, so this true shows that the destroy waits for
		// the tween.
		Assert.True(drum);
		Run(1.2f);
		Assert.False(drum);
	}

	static string SavePath { get { return Path.Combine(Application.persistentDataPath, "savedata.json"); } }

	// A new start of the game that finds the last one's save file.
	static void Restart()
	{
		string text = File.ReadAllText(SavePath);
		// Read before Reset and written back after it, so the next start finds the file as the
		// last one saved it, whatever Reset does to that folder.
		EngineHost.Reset();
		File.WriteAllText(SavePath, text);
	}

	[Fact]
	public void SaveDataKeepsPartiesAndCardsForTheNextStart()
	{
		// On a fresh start every party has six slots, all -1, and party 0 is the main one.
		Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 }, SaveDataManager.GetPartyList(4));
		Assert.True(SaveDataManager.IsMainParty(0));
		SaveDataManager.SaveData.Character.Cards.Add(C("a", 7));
		// GetPartyList returns the stored array itself, so this write reaches the save file.
		SaveDataManager.GetPartyList(2)[3] = 7;
		SaveDataManager.SaveData.MainParty = 2;
		SaveDataManager.Save();
		Restart();
		Assert.Equal(new[] { -1, -1, -1, 7, -1, -1 }, SaveDataManager.GetPartyList(2));
		Assert.True(SaveDataManager.IsMainParty(2));
		Assert.False(SaveDataManager.IsMainParty(0));
		Assert.Equal(7, SaveDataManager.SaveData.Character.Cards.Single().setsort);
	}

	/// <summary>
	/// SeqParty writes nothing while alive, as the missing file after 0.1 seconds shows, but
	/// destroying it saves; Restart needs that file because it reads it.
	/// </summary>
	[Fact]
	public void SeqPartyWritesTheSaveWhenDestroyed()
	{
		GameObject seq = new GameObject("SeqParty");
		seq.AddComponent<SeqParty>();
		SaveDataManager.SaveData.MainParty = 3;
		Run(0.1f);
		Assert.False(File.Exists(SavePath));
		UnityEngine.Object.Destroy(seq);
		Restart();
		Assert.True(SaveDataManager.IsMainParty(3));
	}

	static PdCard C(string name, int setsort = -1, int bf = -1) { return new PdCard { name = name, setsort = setsort, bf_charaid = bf }; }

	/// <summary>
	/// _memberList is indexed by CharacterType and, in
	/// ResourceListDropsFinishedCardsAndComposeTypesAreSetAndReset, also by ComposeType cast to
	/// int.
	/// </summary>
	static List<PartyManager.MemberData>[] Lists(PartyManager pm) { return (List<PartyManager.MemberData>[])Get(pm, "_memberList"); }

	static string Names(IEnumerable<PartyManager.MemberData> list) { return string.Join(",", list.Select(m => m._cardInfo.cardData.name)); }

	static string Names(PartyManager pm, CT type) { return Names(Lists(pm)[(int)type]); }

	/// <summary>
	/// Fills the save data before GetPartyManager is called. party is copied over the start of the
	/// main party's six slots, so the remaining slots keep their values, and more than six entries
	/// would throw.
	/// </summary>
	static PartyManager Manager(int main, int[] party, params PdCard[] cards)
	{
		SaveDataManager.SaveData.MainParty = main;
		party.CopyTo(SaveDataManager.GetPartyList(main), 0);
		SaveDataManager.SaveData.Character.Cards.AddRange(cards);
		return PartyManager.GetPartyManager();
	}

	[Fact]
	public void PartyManagerPutsTheMainPartyCardsInPartyAndTheRestInSub()
	{
		// Party follows slot order, so slots {3, 1} give c then a; cards in no slot, d with
		// setsort -1 included, go to Sub in the order they were added.
		PartyManager pm = Manager(1, new[] { 3, 1 }, C("a", 1), C("b", 2), C("c", 3), C("d"));
		Assert.Equal("c,a", Names(pm, CT.Party));
		Assert.Equal("b,d", Names(pm, CT.Sub));
		Assert.Same(pm, PartyManager.GetPartyManager());
	}

	/// <summary>
	/// With no cards, none of these calls, including the one with a null CardInfo, leaves a member
	/// list null.
	/// </summary>
	[Fact]
	public void AManagerWithoutCardsKeepsItsListsThroughEveryPublicCall()
	{
		PartyManager pm = PartyManager.GetPartyManager();
		pm.ResetComposeState();
		pm.ResetResourceList();
		pm.ResetMainPartyList(0);
		pm.ClearChangedFlgParty();
		pm.ClearChangedFlgOther();
		pm.ChangeTypeCompose(null, PartyManager.ComposeType.Base);
		pm.RemoveComposedCards(PartyManager.ComposeType.Resource);
		Assert.All(Lists(pm), Assert.NotNull);
	}

	[Fact]
	public void ResetMainPartyListReordersThePartyOrMergesWhenASlotStaysEmpty()
	{
		// p1 and s1 share bf_charaid 10, while s3 has its own 11.
		PdCard p1 = C("p1", 1, 10), s3 = C("s3", -1, 11);
		p1.isLocked = s3.isLocked = true;
		PartyManager pm = Manager(0, new[] { 1, 2, 3, 4, 5, 6 }, p1, C("p2", 2), C("p3", 3), C("p4", 4), C("p5", 5), C("p6", 6), C("s1", -1, 10), C("s2"), s3);
		new[] { 6, 5, 4, 3, 2, 1 }.CopyTo(SaveDataManager.GetPartyList(2), 0);
		// Party 2 lists the same cards in reverse, so switching to it only reorders Party; Sub
		// holds s2 and s3 but not s1, the one card that shares a bf_charaid with a party card.
		pm.ResetMainPartyList(2);
		Assert.Equal("p6,p5,p4,p3,p2,p1", Names(pm, CT.Party));
		Assert.Equal("s2,s3", Names(pm, CT.Sub));
		Assert.False((bool)Get(pm, "_needRegistParty"));

		pm.ClearChangedFlgParty();
		// Clears the lock on the party card p1 but leaves the sub card s3 locked.
		Assert.False(p1.isLocked);
		Assert.True(s3.isLocked);
		pm.ClearChangedFlgOther();
		Assert.Equal(new[] { false, true }, Lists(pm)[(int)CT.Sub].Select(m => m._cardInfo.noChara));
		Assert.False(Lists(pm)[(int)CT.Party].Last()._cardInfo.noChara);

		// Party 3 was never filled, so all its slots are -1: both lists then hold the party cards
		// followed by s2 and s3, and _needRegistParty stays set until ClearChangedFlgParty.
		pm.ResetMainPartyList(3);
		Assert.True((bool)Get(pm, "_needRegistParty"));
		Assert.Equal("p6,p5,p4,p3,p2,p1,s2,s3", Names(pm, CT.Party));
		Assert.Equal("p6,p5,p4,p3,p2,p1,s2,s3", Names(pm, CT.Sub));
		pm.ClearChangedFlgParty();
		Assert.False((bool)Get(pm, "_needRegistParty"));
	}

	/// <summary>
	/// Only e1, with evolveEnd set and isEvolve not, is left out of the resource list.
	/// ChangeTypeCompose stamps the CardInfo and appends it, typed SP, to the member list at index
	/// ComposeType.Resource; ResetComposeState sets it back to None.
	/// </summary>
	[Fact]
	public void ResourceListDropsFinishedCardsAndComposeTypesAreSetAndReset()
	{
		PdCard e1 = C("e1"), e2 = C("e2");
		e1.evolveEnd = e2.evolveEnd = e2.isEvolve = true;
		PartyManager pm = Manager(0, new int[0], e1, e2, C("e3"));
		pm.ResetResourceList();
		Assert.Equal("e2,e3", Names(pm, CT.Sub));
		CardInfo info = Lists(pm)[(int)CT.Sub][1]._cardInfo;
		pm.ChangeTypeCompose(info, PartyManager.ComposeType.Resource);
		Assert.Equal(PartyManager.ComposeType.Resource, info.composeType);
		PartyManager.MemberData added = Lists(pm)[(int)PartyManager.ComposeType.Resource].Last();
		Assert.Same(info, added._cardInfo);
		Assert.Equal(CT.SP, added._type);
		pm.ResetComposeState();
		Assert.Equal(PartyManager.ComposeType.None, info.composeType);
	}

	[Fact]
	public void SortListTypeFollowsTheFilterAndPicksTheSortIndexTable()
	{
		foreach (FT f in Enum.GetValues(typeof(FT)))
		{
			PartyManager.setSortListType(f);
			// VoiceActor and GraphicDesigner get their own types, None and Max get kNormal, and
			// every other filter gets kAbilityType.
			Assert.Equal(f == FT.VoiceActor ? ST.kVoiceActor : f == FT.GraphicDesigner ? ST.kGraphicDesigner : f == FT.None || f == FT.Max ? ST.kNormal : ST.kAbilityType, PartyManager.sortListType);
		}
		// Each sort list type keeps its own static table indexed by ListType, and Healer selects
		// the ability-type table.
		var tables = new[] { (FT.None, "_cardSortType"), (FT.VoiceActor, "_cardSortType_VoiceActor"), (FT.GraphicDesigner, "_cardSortType_GraphicDesigner"), (FT.Healer, "_cardSortType_AbilityType") };
		for (int i = 0; i < 4; i++)
		{
			PartyManager.setSortListType(tables[i].Item1);
			PartyManager.setCardSortIndex(PartyManager.ListType.Selling, 10 + i);
		}
		for (int i = 0; i < 4; i++)
			Assert.Equal(10 + i, Convert.ToInt32(((Array)Get(typeof(PartyManager), tables[i].Item2)).GetValue((int)PartyManager.ListType.Selling)));
		// Sets each entry of the normal table to Rarity_High; the loop below sets the other tables
		// back to 1 by hand.
		PartyManager.InitSortType();
		Assert.All((PartyManager.SortType[])Get(typeof(PartyManager), "_cardSortType"), t => Assert.Equal(PartyManager.SortType.Rarity_High, t));
		for (int i = 1; i < 4; i++)
		{
			PartyManager.setSortListType(tables[i].Item1);
			PartyManager.setCardSortIndex(PartyManager.ListType.Selling, 1);
		}
		// Leaves the static sort list type at normal for the tests that follow.
		PartyManager.setSortListType(FT.None);
	}

	[Fact]
	public void ComparerAndJobOrPartySortOrderTheCards()
	{
		PdCard a = new PdCard { name = "a", rarity = 1, cost = 9, setsort = 2, job = JOB_TYPE.ARCHERY };
		PdCard b = new PdCard { name = "b", rarity = 3, cost = 1, job = JOB_TYPE.ARCHERY };
		PdCard c = new PdCard { name = "c", rarity = 2, cost = 5, setsort = 1 };
		PdCard d = new PdCard { name = "d", rarity = 5, cost = 3 };
		PartyManager pm = Manager(0, new[] { 1, 2 }, a, c, b, d);
		var list = new[] { b, d, a, c }.Select(x => new PartyManager.MemberData(new CardInfo(x), CT.Sub)).ToList();
		// Each sort starts from a copy in the order b, d, a, c.
		string Sorted(PartyManager.SortType type)
		{
			var l = list.ToList();
			new PartyManager.Comparer("test", type).Sort(ref l);
			return Names(l);
		}
		// By rarity, highest first: d 5, b 3, c 2, a 1. By cost, lowest first: b 1, d 3, c 5, a 9.
		Assert.Equal("d,b,c,a", Sorted(PartyManager.SortType.Rarity_High));
		Assert.Equal("b,d,c,a", Sorted(PartyManager.SortType.Cost_Low));
		Assert.Equal("a,b,c,d", Sorted(PartyManager.SortType.Name));
		// GetOrder follows the order in which Manager put the cards into the save data (a, c, b,
		// d), not the order of the list.
		Assert.Equal("a,c,b,d", Sorted(PartyManager.SortType.GetOrder));

		string ByJobOrParty()
		{
			// Reading args[0] after Invoke picks up the list even if the method takes it by ref
			// and replaces it.
			object[] args = { list.ToList(), 0 };
			typeof(PartyManager).GetMethod("sortAbilityByJobOrParty", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pm, args);
			return Names((List<PartyManager.MemberData>)args[0]);
		}
		PartyManager.setSortListType(FT.None);
		PartyManager.setCardSortIndex(PartyManager.ListType.Party_Select, (int)PartyManager.SortType.Rarity_High);
		// With the normal filter, party cards come first in slot order, c (setsort 1) then a
		// (setsort 2), followed by the rest by rarity, d then b.
		Assert.Equal("c,a,d,b", ByJobOrParty());
		PartyManager.setSortListType(FT.Warrior);
		// With Warrior, c and d, whose job is left at its default, come before the ARCHERY cards,
		// and each group is ordered by rarity.
		Assert.Equal("d,c,b,a", ByJobOrParty());
		PartyManager.setSortListType(FT.None);
	}
}
