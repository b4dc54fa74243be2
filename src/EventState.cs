// 画面遷移で渡すイベントの状態
public class EventState
{
	public int eventId;
	public int scenarioType;
	public bool skipFlag;
	public bool isViewDrama;
	public string transferSceneName;
	/// <summary>
	/// Becomes BottomSceneStayData when GameSection moves to transferSceneName.
	/// </summary>
	public DataStorage transferStayData;
}
