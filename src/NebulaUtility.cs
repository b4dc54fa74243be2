/*
 * Decides code membership from AppInformation's live CodeState and keeps a saved copy of that
 * state in SystemSaveManager. OpenWebViewDialog opens the purchase page. When the page closes, a
 * purchase check saves the state and the user name, and the back or close hook runs.
 * ReqNebulaUnlockData queues a delivery request; a NORMAL answer marks every story BGM file as
 * unlocked, and each answer updates IsMaintenance. GetStoryBGMDLInfo then lists the unlocked files
 * still missing from persistentDataPath.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

// ダウンロードコード(Nebula)の登録状態、購入ページのウェブビュー、ストーリーの解放
public static class NebulaUtility
{
	public enum NebulaCodeReson
	{
		NOT_AUTHED,
		SUCCEED_AUTH,
		SUCCEED_PURCHASE,
		FAILED_AUTH_CODE,
		FAILED_USE_CODE,
	}

	private const string WEBVIEW_PAGE = "nebula/";
	private const string LAST_USER_ID_KEY = "NebulaLastUserID";
	private static readonly string[] STORY_BGM_FILES = { "story_bgm_01", "story_bgm_02", "story_bgm_03" };

	// 解放済みのストーリーBGM
	private static readonly List<string> _havePurchaseDataList = new List<string>();

	public static System.Action onPanelDownloadBack;
	public static System.Action onPanelDownloadCLose;
	public static bool IsPostPurchaseProcessingDone;
	public static bool IsMaintenance;

	public static bool IsNebulaMember
	{
		get { return hasValidCodeUsing(); }
	}

	public static bool hasValidCodeUsing()
	{
		NebulaCodeReson state = AppInformation.GetInstance().CodeState;
		// Only the two success states count; NOT_AUTHED and both failure states do not.
		return state == NebulaCodeReson.SUCCEED_AUTH || state == NebulaCodeReson.SUCCEED_PURCHASE;
	}

	// 端末に登録結果が残っているか
	public static bool isRegDataLocal()
	{
		// NOT_AUTHED is value 0, so any other saved number, failure states included, counts as
		// saved data.
		return SystemSaveManager.GetInt32(PrefKey.NebulaCodeReson) != (int)NebulaCodeReson.NOT_AUTHED;
	}

	public static void ResetRegistUserData()
	{
		SystemSaveManager.SetInt32(PrefKey.NebulaCodeReson, (int)NebulaCodeReson.NOT_AUTHED);
	}

	public static void ClearLastUserID()
	{
		PlayerPrefs.DeleteKey(LAST_USER_ID_KEY);
	}

	public static void ResetHavePurchaseDataList()
	{
		_havePurchaseDataList.Clear();
	}

	public static void OpenWebViewDialog()
	{
		WebView.Open(pjBASE._inst.GetRemoteUrl(WEBVIEW_PAGE), OnWebViewClosed);
	}

	public static bool isOpenWebView()
	{
		return WebView.IsOpen;
	}

	// ウェブビューが閉じたら購入結果を端末に登録し、ダウンロード画面へ戻す
	private static void OnWebViewClosed(bool leave)
	{
		// The back or close hook below runs right after the check starts and does not depend on
		// its result.
		AppInformation.GetInstance().PurchaseCodeStatusCheck(delegate(bool paid) {
			if (paid)
			{
				SystemSaveManager.SetInt32(PrefKey.NebulaCodeReson, (int)AppInformation.GetInstance().CodeState);
				// Stores the current user's name next to the saved state.
				PlayerPrefs.SetString(LAST_USER_ID_KEY, GameSection.DbUser.name);
				IsPostPurchaseProcessingDone = true;
			}
		});
		// leave picks the close hook and otherwise the back hook; either may be null.
		System.Action next = leave ? onPanelDownloadCLose : onPanelDownloadBack;
		if (next != null) next();
	}

	// 配信サーバでのストーリー解放状況を取得
	public static void ReqNebulaUnlockData(System.Action<WebAPI.Response> callback)
	{
		DeliverManager.Request("NebulaUnlockData", delegate {
			WebAPI.Response res = GameServer.NebulaUnlockData();
			// Written on every answer, so a later answer that is not maintenance clears it.
			IsMaintenance = res.result == DP_RESULT.MAINTENANCE;
			if (res.result == DP_RESULT.NORMAL)
				foreach (string file in STORY_BGM_FILES)
					if (!_havePurchaseDataList.Contains(file)) _havePurchaseDataList.Add(file);
			callback(res);
		});
	}

	// 解放済みでまだ端末にないストーリーBGM
	public static List<string> GetStoryBGMDLInfo()
	{
		// Files already present at persistentDataPath/name are left out.
		return _havePurchaseDataList.FindAll(file => !File.Exists(Path.Combine(Application.persistentDataPath, file)));
	}

	// 解放を知らせ、閉じたらコールバック
	public static void OpenPanelNebulaUnlock(System.Action onClose = null)
	{
		PanelCommonDialog panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Unlock"), null);
		// The dialog result is ignored, and onClose runs whatever the choice.
		panel.SetCallback(delegate(bool ret) {
			if (onClose != null) onClose();
		});
	}
}
