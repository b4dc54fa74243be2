// オプションのシナリオ一覧(CommonTween で出し入れする)
public class PanelScenarioTop : PanelScenarioBase
{
	// 一覧の項目を初期化して表示する
	public void Initialize()
	{
		// Passing true includes inactive children, so hidden menu items are initialized too.
		foreach (MainMenuItem item in GetComponentsInChildren<MainMenuItem>(true))
			item.InitMenuItem(this);
		Show();
	}

	public void Show()
	{
		gameObject.SetActive(true);
		GetComponent<CommonTween>().Play(true);
	}

	// しまう(しまい終わると受け手にメッセージが行く)
	public void Back()
	{
		// Only the tween is played here, and the object stays active.
		GetComponent<CommonTween>().Play(false);
	}
}
