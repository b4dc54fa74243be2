/*
 * Tracks the current section and a single pending event object shared by all scene changes.
 * ChangeEvent stores its data and loads the named scene. CheckAndTransferGameSection uses the
 * pending object when it is an EventState with a target scene, and StayEvent uses it when it is an
 * action. InitializeOnChangeAccount drops the cached user, the event and the section.
 */
using UnityEngine.SceneManagement;

// ゲームのセクション(シーン)遷移と、イベントで渡すデータ
public static class GameSection
{
	private static object _eventData;
	private static User _dbUser;

	public static string CurrentSection { get; private set; }
	public static bool? ZenkakuFlag { get; private set; }

	// DBキャッシュ: ユーザー
	public static User DbUser
	{
		get
		{
			// Created on first use, so DbUser is never null; after an account change, a new User
			// replaces the old one.
			if (_dbUser == null) _dbUser = new User();
			return _dbUser;
		}
	}

	public static void SetEventData(object data)
	{
		_eventData = data;
	}

	public static object GetEventData()
	{
		return _eventData;
	}

	// セクションを変えてそのシーンへ移る
	public static void ChangeEvent(string section, object data = null)
	{
		// Calling without data also clears any pending event.
		_eventData = data;
		CurrentSection = section;
		SceneManager.LoadScene(section);
	}

	// セクションはそのままでシーンだけ移る
	public static void ChangeStayScene(string scene)
	{
		SceneManager.LoadScene(scene);
	}

	// 届いたイベントが戻り先を持っていれば、そのセクションへ移り引き継ぎデータを渡す
	public static void CheckAndTransferGameSection()
	{
		EventState state = _eventData as EventState;
		// Without a target scene, the event data stays in place for GetEventData.
		if (state == null || state.transferSceneName == null) return;
		CurrentSection = state.transferSceneName;
		DataStorage.BottomSceneStayData = state.transferStayData;
		// Cleared so the same transfer is not applied twice.
		_eventData = null;
	}

	// セクションに留まる: 保留中のイベント(ページの戻る処理)を実行して消す
	public static void StayEvent()
	{
		System.Action action = _eventData as System.Action;
		// Cleared before running, so an action that sets new event data keeps that new data.
		_eventData = null;
		if (action != null) action();
	}

	public static void InitializeOnChangeAccount()
	{
		_dbUser = null;
		_eventData = null;
		CurrentSection = null;
	}

	public static void SetZenkakuFlag(bool? flag)
	{
		ZenkakuFlag = flag;
	}
}
