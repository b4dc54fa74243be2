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

	public const string SCENARIO_SCENE = "SCENARIO";
	public const string DRAMA_SCENE = "DRAMA";

	public bool LeftPagesHidden { get; private set; }

	// このページを今のイベントデータにする
	public void Initialize(GameObject parentObj)
	{
		GameSection.SetEventData(this);
	}

	public void HideLeftPages(bool hide)
	{
		LeftPagesHidden = hide;
	}

	public void PlayScenario()
	{
		GameSection.ChangeStayScene(SCENARIO_SCENE);
	}

	public void PlayDrama(EventState state)
	{
		GameSection.ChangeEvent(DRAMA_SCENE, state);
	}
}
