/*
 * An item-list panel that Init hides. Setup stores the PartyManager, list type, origin and leave
 * callback, then shows the panel. A null PartyManager makes Setup return false and leaves the
 * panel hidden.
 */
using UnityEngine;

// キャラ(アイテム)一覧のパネル
public class PanelItemList : MonoBehaviour
{
	// どの画面から開いたか
	public enum FROM
	{
		OPTION,
	}

	private System.Action<bool> _onLeave;

	public PartyManager PartyManager { get; private set; }
	public PartyManager.ListType ListType { get; private set; }
	public FROM From { get; private set; }

	public void Init()
	{
		gameObject.SetActive(false);
	}

	// 一覧の条件と戻り先を受け取って表示する
	public bool Setup(PartyManager partyManager, PartyManager.ListType listType, System.Action<bool> onLeave, FROM from)
	{
		if (partyManager == null) return false;
		PartyManager = partyManager;
		ListType = listType;
		_onLeave = onLeave;
		From = from;
		gameObject.SetActive(true);
		return true;
	}

	// 戻るボタン
	public void OnClickBack()
	{
		gameObject.SetActive(false);
		// A successful Setup must come first, because _onLeave is set only there.
		_onLeave(true);
	}
}
