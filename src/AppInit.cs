using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Ionic.Zip;

using Language = UTLanguageType;

#if NEED_FURL2_TEST
using FalconUnity;
#endif

#if EXIST_FACEBOOK
using TelvafenFramework;
#endif

// ゲーム起動シーケンスにおける Scene LableImage の次に配置する GameObject です.
// アプリケーションの初期化とログイン前のやり取りを行います.
public partial class AppInit : MonoBehaviour
{
#region relese ver. managemenet field
	/// <summary>ios審査リリースバージョン</summary>
	public static string relVersion;
	/// <summary>app版画面表示バージョン</summary>
	public static string appVersion;
	/// <summary>ログ送信用ログメッセージ</summary>
	public static string logMsg   = "";
	/// <summary>ログ送信用スタックトレース</summary>
	public static string stackMsg = "";
	/// <summary>サーバーエラーメッセージ</summary>
	public static string serverErrorMsg = null;

	// ストア用URL(ex. iTunes store)
	public static string StoreName;
	public static string StoreURL;
#endregion

	private SeqState      _state;
	private bool          _isLogoFinish = false;
	public  static bool   isDebugMode;
	public  static bool   needSoftUpdate = false;

	// 様々なレイヤーの下に置くUI用オブジェクト
	public GameObject				_localization;

	//ローカライズ機能用
	public SystemLanguage			defalutLanguage = SystemLanguage.Japanese;

	//AndroidのURIスキーム起動時の処理。
	private GameObject m_webViewObject;

	//Brenchesが存在すれば、開発サーバーを保持。それ以外はQAサーバー
	public string								Brenches;

#region handle serverList
	public enum serverList {
		test_1_2_2 = 0,  
		real_1,
		real_2,
		QA50,
		dev39,
		QA89,
		review,
	};

	//アプリケーション内に保存されたサーバーアドレス
	private string[] serverAddr;

	//app側でアクセスするサーバーのindex
	[HideInInspector]
	public serverList _server = serverList.test_1_2_2;
#endregion

	private static AppInit _instance = null;

	public static string userAgent = null;
	
	private long _timeout = 180;

	enum SeqState
	{
		WaitInitialize,
		InitServerList,
		WaitServerList,
		CheckAgreement,
		StartGame,
		OnGame,
	};

	#region NotificationSetup
	enum RecoverNotify {
		AP_FULL = 105,
		SOUL_FULL = 106,
	}

	private void ClearRecoverNotification() {
		//今セットしている通知をクリアしておく
		VoltLib.NotificationWrapper.CancelELogPlusLocalNotification((int)RecoverNotify.AP_FULL);
		VoltLib.NotificationWrapper.CancelELogPlusLocalNotification((int)RecoverNotify.SOUL_FULL);
	}

	private void SetRecoverNotification(int refillTime, RecoverNotify mode) {

		UTLanguageType currLg = Localization.instance.currentLanguage;
		switch (currLg) {
		case UTLanguageType.Korean:
		case UTLanguageType.TraditionalChinese:
		case UTLanguageType.SimplifiedChinese:
			VoltLib.NotificationWrapper.SetLocalizedLanguage(0);
			break;
		default:
			VoltLib.NotificationWrapper.SetLocalizedLanguage(1);
			break;
		}
		NGUITools.PlaySound(Resources.Load("Voice/SEArray/SE_addNotification") as AudioClip, SOUND.SE_Volume, 0.6f);

		string modeStr = "体力が";
		if (mode == RecoverNotify.SOUL_FULL) {
			modeStr = "コンテニュー体力が";
		}
		string notifyMsg = "サクラ隊コラボ"+modeStr+"全回復！\nさぁ出撃の時間だ。";
		VoltLib.NotificationWrapper.ScheduleELogPlusLocalNotification((int)mode, refillTime, notifyMsg, "AppLocalNotificationData", VoltLib.NotificationWrapper.DEFAULT_TITLE);

	}

	private void ManageRecoverNotification() {
		ClearRecoverNotification();

		if (GameStateManager.Instance.isGamePlayable() == true) {
			if (VoltLib.NotificationWrapper.DidReceiveLocalNotification()) {
				//通知からきた
				BattleStateManager.Instance.clearLocalNotification();
			}else{
				//通知からではない
				if (ItemRecoverInfo.Instance.isNeedNotify(ITEMUSE_TYPE.AP_RECOVERY, modelManager.Instance.store.items())) {
					//通知をセットする
					int refillTime = ItemRecoverInfo.Instance.refillTime(ITEMUSE_TYPE.AP_RECOVERY, modelManager.Instance.store.items());
					SetRecoverNotification(refillTime, RecoverNotify.AP_FULL);				
				}
				if (ItemRecoverInfo.Instance.isNeedNotify(ITEMUSE_TYPE.SOUL_POINT_RECOVERY, modelManager.Instance.store.items())) {
					int refillTime = ItemRecoverInfo.Instance.refillTime(ITEMUSE_TYPE.SOUL_POINT_RECOVERY, modelManager.Instance.store.items());
					SetRecoverNotification(refillTime, RecoverNotify.SOUL_FULL);				
				}

				//AP
				if (BattleStateManager.Instance.isSetFullSP()) {
					BattleStateManager.Instance.setSPMsgVisible(true);
				}else{
					if (BattleStateManager.Instance.getIsAPFull && BattleStateManager.Instance.getIsSPFull) {
						BattleStateManager.Instance.showContinueMessage();
					}else{
						//AP残量に応じて音を再生する
						BattleStateManager.Instance.soundPlayApBattleOutMessage();
					}
				}
			}
		}
		BattleStateManager.Instance.clearLocalNotification();
	}
	#endregion

	void Awake()
	{
		Localization.instance.Initialize();
		Localization.instance.currentLanguage = UTLanguageDef.SystemLanguage2UTLanguageType(defalutLanguage);

		Application.targetFrameRate = 30;

		if (!Directory.Exists(masterdataBundlePath)) Directory.CreateDirectory(masterdataBundlePath);

		IOSBundleClear();
	}

	void CheckRevision()
	{
		needSoftUpdate = Constant.RELEASE_VER < Convert.ToInt64( relVersion );
		Debug.Log("needSoftUpdate: " +  needSoftUpdate + " RELEASE_VER: " + Constant.RELEASE_VER + " relVersion: " + relVersion);
	}

	void OnApplicationQuit()
	{
		VoltLib.NotificationWrapper.SetELogPlusLocalNotification();
	}

	// Use this for initialization
	void Start ()
	{
#if EXIST_FACEBOOK
		// local testの時はdeeplinkによるログインをさせないために、Facebookの初期化をしないようにする。
		if (!isDebugMode) {
			Telvafen.Initialize();
		}
#endif

#if NEED_FURL2_TEST
		Furl.FilterInitialize ();
		FilterUrl.Initialize ();
#endif
	}

	public static void CleanupMemory ()
	{
		// 保持しているデータを再構築するために 全データクリーンアップ
		modelManager.Instance.cleanupData();
		SoundManager.clearLoadedSoundData ();
	}

	void OnApplicationPause (bool pause)
	{
#if EXIST_FACEBOOK
		Telvafen.OnApplicationPause(pause);
#endif
	}

	void Initialize ()
	{
		Debug.Log("------------_initialize start! ------------");
		NotificationWrapper.Instance.controlLocalNotification(true);
		NotificationWrapper.Instance.clearLocalNotifications();

		ClickStop.Instance._setParam ();

		// BGMキャッシュクリア
		SoundResourceLoader.SoundResourceLoader.Instance.clearBGMCache();

		Loom.RunAsync (() => 
		{
			//gacha_routineがどの非同期処理で入るかわからないため
			//_initializeの最初の方で初期化する。
			EnemyUtil.initialize();

			_initializeMasterData().PublishOnUnityMainThread().Last().Select(_ =>
			{
				_initializeCard().Subscribe();
				return true;
			}).Subscribe();
		});

		VoltLib.NotificationWrapper.ClearELogPlusNotificationBubble();
	}

	void Update ()
	{
		switch (_state) {
		case SeqState.WaitInitialize :
			if (_isLogoFinish) 
			{
				Debug.Log("------------ Version = " + Constant.getVersion() + " ------------");
				_state = SeqState.InitServerList;
			}
			break;

		case SeqState.InitServerList:
			this._state = SeqState.CheckAgreement;
			break;

		case SeqState.CheckAgreement: {
			this._state = SeqState.StartGame;
			checkAgreement();

			break;
		}

		case SeqState.StartGame:
		{
			if (needSoftUpdate) {
				_state = SeqState.OnGame;
				break;
			}

			//デバイスの言語に基づいてローカライズを行う
			if (Application.systemLanguage == SystemLanguage.English)
				Localization.instance.currentLanguage = Language.English;
			else {
				Localization.instance.currentLanguage = Language.Japanese;

				//テストのために設定ファイルを参照するようにしました。
				if (FilterUrlWrapper.IsActive()) {
					if(Brenches == "") {
						Localization.instance.currentLanguage = Language.English;
					}
				}
			}

			this._state = SeqState.OnGame;

			if(_timeout > 0)
				this._elapsedTime = 0f;
			
			break;
		}

		case SeqState.OnGame:
		{
			if(_timeout > 0)
			{
				if( _elapsedTime >= (float)_timeout )
				{
					MessageBox.OK (Localization.Get("Error_Title_TimeOut"), Localization.Get("Error_Desc_TimeOut"), null);

					this._elapsedTime = 0f;

					//_localizeが残ったままになる問題の修正のため追加( 2015/12/09 追記 )
					if(this._localization)
						this._localization.SetActive(false);
				}
				else
				{
					_elapsedTime += Time.deltaTime;
				}
			}
		}
		break;
		}
	}

	void LateUpdate() {
	}

	void OnDestroy ()
	{
	}

	void OnServerList()
	{
	}

	void ChangeServerList()
	{
	}

	void OnEnable()
	{
		Application.logMessageReceived += HandleLog;

	}

	void OnDisable()
	{
		Application.logMessageReceived -= HandleLog;        
	}

	void HandleLog(string logString, string stackTrace, LogType type)
	{
		if (logString != null && stackTrace != null) {
			logMsg += logString;
			stackMsg += stackTrace;
			const int maxSize = 8192;
			int logMsgLen = logMsg.Length;
			if (logMsgLen > maxSize) {
				logMsg = logMsg.Substring(logMsgLen-maxSize);
			}
			int stackMsgLen = stackMsg.Length;
			if (stackMsgLen > maxSize) {
				stackMsg = stackMsg.Substring(stackMsgLen-maxSize);
			}
		}

		if (type == LogType.Log) {
			string[] logs	= (from t in logString.Split('\n') select t.Trim()).ToArray();
			string[] log	= (from t in logs[0].Split(':') select t.Trim()).ToArray();
			switch(log[0])
			{
			case "[LMC]":
				LocalMasterCache.Instance.Append(log[1], log[2], log[3], log[4]);
				break;
			default:
				break;
			}
		}
	}

	private void checkAgreement() {
		Debug.Log("checkAgreement");
		acl(false);
	}

	public void DoneFadeLogo() {
		this._isLogoFinish = true;
	}

	public void SetFinishLogo() {
		this._isLogoFinish = true;
		this._state = SeqState.InitServerList;
	}

	public void OnAndroidKeyDown(string param) {
		this.OpenTermWebView(gameObject);
	}

	public virtual void OpenTermWebView(GameObject Obj) {
		MessageBox.YES_NO(Localization.Get("UserAgreement"), Localization.Get("UserAgreementMessage"), (bool yes) => {
			//同意
			if (yes) {
				DataAccessor.OpenURL(Constant.WEB_AGREE_SITE_URL, (conn) => {
				});
			}
			//非同意
			if (!yes) {
				DataAccessor.OpenURL(Constant.WEB_AGREE_SITE_URL, (conn) => {
				});
			}
			
		});
	}

	public void CloseAgreementMessage() {
	}

	
	private void IOSBundleClear() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (File.Exists(_maserDataPath + "MasterResult")) File.Delete(_maserDataPath + "MasterResult");
			if (File.Exists(masterdataBundlePath + "master.1")) File.Delete(masterdataBundlePath + "master.1");
			if (File.Exists(masterdataBundlePath + "master")) File.Delete(masterdataBundlePath + "master");
		}
	}

	void acl(bool res)
	{
		//規約またはワールドマップのバージョンアップが必要なのでアクセス不可能
		if (res) {
      return;
		}

		{//アクセス可能
			Debug.Log("(AcL(GetAgreementVersion())");

			bool offline = false;
			//強制サーバー切替
			if (FilterUrlWrapper.IsActive()) {
				//アクティブフラグはFurlが使われてるかどうか。
				//色んな切り分けに使われる("LOCAL_TEST")の場合はFurlが使われてないので、Falseになる

				PlayerPrefsWrapper p = PlayerPrefsWrapper.Instance;
				_server	= (serverList)p.GetInt("selectedServer");	// 配布成果物からもアクセスしうるので

#if UNITY_ANDROID || UNITY_IOS
				//開発・QAサーバーのFurlを無効にする
				if(Brenches == "")
				{
					FilterUrlWrapper.SetError();

					//開発 39
					if((Application.productName == Constant.AppName_Release &&_server == serverList.dev39)
					   || (Application.productName == Constant.AppName_Stage && _server == serverList.dev39))
					{
						FilterUrlWrapper.ClearError();
					}
					//QA 50
					else if((Application.productName == Constant.AppName_Release && _server == serverList.QA50 )
					        || (Application.productName == Constant.AppName_Stage && _server == serverList.QA50 ))
					{
						FilterUrlWrapper.ClearError();
					}
					//QA 89
					else if((Application.productName == Constant.AppName_Release && _server == serverList.QA89 )
					        || (Application.productName == Constant.AppName_Stage && _server == serverList.QA89 ))
					{
						FilterUrlWrapper.ClearError();
					}
				}
#endif

				switch(_server)
				{
				//配布
				case serverList.real_1:
					GA.StartWithTracker("UA-00000000-1");
					break;
				//配布
				case serverList.real_2:
					GA.StartWithTracker("UA-00000000-2");
					break;
				//https
				default:
					if (DataAccessor.checkServer()) return;

					GA.StartWithTracker("UA-00000000-3");
					break;
				}
			}

			SpgActivateHelper.Default.IsEnableOfflineMode = offline;

			_state = SeqState.StartGame;


#if EXIST_FACEBOOK
			// local testの時はdeeplinkによるログインをさせないために、Facebookの初期化をしないようにする。
			if (!isDebugMode) {
				//Deep link
				Telvafen.SetWebConfig(Constant.AppSchema1 + "://checkaier", Constant.AppSchema1 + "://checkaier");

				//通知時のアイコンの設定
				Telvafen.SetLargeIcon(Constant.AppIconS, Constant.AppIconB, Constant.AppIconBig);
			}
#endif
		}
	}
}
