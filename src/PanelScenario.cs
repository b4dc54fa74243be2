/*
 * A scenario page that registers itself as GameSection's event data on Initialize. It then asks
 * GameSection to switch to the SCENARIO stay scene or to the DRAMA event with a given state.
 */
using UnityEngine;

// 本の中のシナリオページ: 選ばれたシナリオを再生する
public class PanelScenario : PanelScenarioBase
{
	// 100 以上は特殊シナリオ
	public enum ScenarioType
	{
		None = -1,
		MainPart,
		Event,
		Drama,
		TutorialPart = 100,
		Prologue,
	}

	private bool _leftPagesHidden;

	// このページを今のイベントデータにする
	public void Initialize(GameObject parentObj)
	{
		GameSection.SetEventData(this);
	}

	public void HideLeftPages(bool hide)
	{
		_leftPagesHidden = hide;
	}

	public void PlayScenario()
	{
		GameSection.ChangeStayScene("SCENARIO");
	}

	public void PlayDrama(EventState state)
	{
		GameSection.ChangeEvent("DRAMA", state);
	}
}
