/*
 * Runs the option menu shown inside the book. Each menu entry's object name is parsed into
 * OptionType, any old panel of that kind is torn down, and ChangeMenu highlights the entry and
 * opens the matching sub-panel or action. Sub-panels are built lazily from _nullPanels prefabs
 * indexed by OptionType and placed beside the parent object given to Initialize. Name changes,
 * download unlocking and ID issuing go through server requests and common dialogs with callbacks,
 * and account change wipes local identity and returns to the title. SeqOption calls the two cancel
 * checks before leaving the book.
 */
using UnityEngine;
using PartyParameter;
using System.Collections.Generic;

public partial class PanelOption : MonoBehaviour
{
	/// <summary>
	/// Member names must equal the menu objects' names, since SelectMenu parses obj.name with
	/// Enum.Parse, and each value's integer indexes _nullPanels and _menuFrame.
	/// </summary>
	private enum OptionType
	{
		Scenario,
		CharaList,
		ItemList,
		SoundSetting,
		NameChange,
		WebLink,
		OfficialWeb,
		CS_Service,
		Download,
		ChangeAccount,
		Title,
		IssueID,
		Top,
		Max
	}
	
	/// <summary>
	/// _selFrame marks the chosen menu entry and _normalFrame every other entry.
	/// </summary>
	private readonly string _selFrame = "white_box_06.png__GUI__title_txt__title_txt_prefab";
	private readonly string _normalFrame = "white_box_05.png__GUI__title_txt__title_txt_prefab";

	public GameObject[] _nullPanels;
	public UISprite[] _menuFrame;
	public UIInput _inputUserName;
	public UIInput _inputHeroName;
	public UIButton _btnChangeName;
	public UIGrid _menuListGrid;

	public GameObject[] _objMenus;
	public GameObject _topTxt;
	
	public GameObject _nullLeftPages;

	public GameObject _nullCommonDialog; // common

	public bool _useZenkaku;
	
	private GameObject _parentObj;
	private OptionType _curType;

	private PanelWebDialog _webDialog; // official & cs

	private PanelItemList _panelItemList; // item

	private PanelSoundSetting _panelSoundSetting; // sound

	private PanelDownload _panelDownload; // download

	private PanelIssueID _panelIssueID; // issueid

	private PanelScenarioTop _panelScenarioMenu; // scenario

	private PanelWebLinks _panelWebLink; // weblink

	private string _tmpUserName;
	private string _tmpHeroName;

	/// <summary>
	/// Set by SeqOption's skip flow; the next Scenario selection then calls Initialize instead of
	/// Show and clears it.
	/// </summary>
	private bool _isScenarioReady = false;
	
	void Awake () {
		// Every menu object is activated with the unselected frame, and the left pages start
		// hidden.
		SetSelectBase();
		HideLeftPages(true);
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Initialize(GameObject parentObj)
	{
		// _parentObj must be set before any Set... builder runs, since each parents its new panel
		// to this object's parent.
		_parentObj = parentObj;
		_curType = OptionType.Scenario;
		
		SetScenarioMenu();
		GameSection.CheckAndTransferGameSection();
	}
	
	public void HideLeftPages(bool hide)
	{
		_nullLeftPages.SetActive(!hide);
	}

	public void SetScenarioReady()
	{
		_isScenarioReady = true;
	}

	private void SetSelectBase()
	{
		foreach (GameObject obj in _objMenus)
			obj.SetActive(true);
		foreach (UISprite spr in _menuFrame)
			spr.spriteName = _normalFrame;
	}
	
	public void ReqNameChange()
	{
		// ChangeMenu disables the change button before calling this; a failed send or an error
		// result re-enables it, while success leaves it disabled.
		User param = PlayerUtil.GetNewUserParam();
		
		param.name = _tmpUserName;
		// An empty or null hero name is sent as a single space.
		if(_tmpHeroName == null || _tmpHeroName == string.Empty)
			_tmpHeroName = " ";
		
		param.hero_name = _tmpHeroName;
		MyRoomUser roomUser = new MyRoomUser();
		roomUser.user = param;
		roomUser.need_user_flag = false;
		List<MyRoomUser> userList = new List<MyRoomUser>();
		userList.Add(roomUser);

		List<int> needFlags = new List<int>();
		// Only the USER result bit is asked for in the reply.
		needFlags.Add((int)DeliverConst.BitFlag.USER_RESULT.USER);

		// 喋った相手IDも通知する
		Player player = MeigewwwParam.GetCurrentGuildChatPlayer();
		// The guild's channel ID always goes first in idList; the current chat partner's ID
		// follows only when there is one.
		int channelId = MeigewwwParam.GetCurrentGuild().channel_id;
		List<int> idList = new List<int>();
		idList.Add(channelId); // 所属ギルドのチャンネルID
		if (player != null) {
			// 喋った相手がいる場合
			idList.Add(player.id);
		}
			
		// パーティの配置情報に影響を及ぼすので、partyパラメータを再取得する
		
		// ギルド情報申請
		bool ret = DeliverManager.ReqSetUserAndGetGuild((t) => {
			switch (t.result)
			{
			case DP_RESULT.NORMAL:
				//  DBキャッシュ更新: ユーザー(ユーザー画面のユーザー名表示が更新されるように)
				if (GameSection.DbUser.UpdateSaveAndLoad("save/load/user", param.name)) {
					// The modal flag is read before the cache refresh and window clear so that, if
					// a modal was being built, the flag and the loading window can be restored
					// afterwards.
					bool hasModal = ModalWindow.IsMaking;

					SeqMyRoom.SetUpdateCache(DeliverConst.BitFlag.USER_RESULT.USER);
					SeqMyRoom.CheckAndSetRefresh();
					MessageWindow.ClearWindow();

					if(hasModal)
					{
						ModalWindow.IsMaking = true;
						SystemUI.LoadingWindow.BringIn();
					}
				}
				// The success dialog is shown even when the cached user was not updated.
				SetCommonDialog(Localization.Get("NicknameChange_Success"));
				PlayerUtil.UpdateRecommendPlayers(false);
				break;
			default:
				// Any non-normal result shows the length-type name error, whose dialog re-enables
				// the button when closed.
				SetNameErrorDialog(false);
				break;
			}
		}, userList, needFlags, idList);
		
		// A false return means no request was sent, so the button is re-enabled here with no
		// dialog.
		if (!ret) {
			// リクエストIDの発行に失敗
			Debug.Log("[ReqNameChange]: リクエストID発行失敗");
			_btnChangeName.isEnabled = true;
			return;
		}
	}

	private void SetScenarioMenu()
	{
		// Built once and reused; RemovePrevPanel never clears this field, so later selections get
		// the same scenario panel.
		if(_panelScenarioMenu == null)
		{
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.Scenario]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelScenario";
			CommonTween ct = obj.GetComponent<CommonTween>();
			ct.SetEventReceiver(_parentObj, "BringInOption");
			// Panels become siblings of the parent object, with zero local position and unit
			// scale.
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			_panelScenarioMenu = obj.GetComponent<PanelScenarioTop>();
		}
	}
	
	private void SetCharaMenu()
	{
		if(_panelItemList == null)
		{
			// CharaList uses the ItemList prefab slot and a PanelItemList component, initialized
			// once here.
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.ItemList]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelItemList";
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			_panelItemList = obj.GetComponent<PanelItemList>();
			_panelItemList.Init();
		}
	}

	private void SetItemList()
	{
	}

	private void SetSoundSetting()
	{
		if(_panelSoundSetting == null)
		{
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.SoundSetting]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelSoundSetting";
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			_panelSoundSetting = obj.GetComponent<PanelSoundSetting>();
		}
	}
	
	private void SetWebLinkList()
	{
		if(_panelWebLink == null)
		{
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.WebLink]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelWebLinks";
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			_panelWebLink = obj.GetComponent<PanelWebLinks>();
			_panelWebLink.Initialize();
		}
	}

	private void SetDownload()
	{
		if(_panelDownload == null)
		{
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.Download]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelDownload";
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;

			_panelDownload = obj.GetComponent<PanelDownload>();
			//webview flag.
			bool webview_flag = false;
			// webview_flag is a local shared by these callbacks; the back and close callbacks
			// clear it and call Hide(false) on the download panel, and close also runs
			// OnLeaveOption(true).
			NebulaUtility.onPanelDownloadBack = delegate {
				webview_flag = false;
				_panelDownload.Hide(false);
			};
			NebulaUtility.onPanelDownloadCLose = delegate {
				webview_flag = false;
				_panelDownload.Hide(false);
				OnLeaveOption(true);
			};
			// The panel's callback checks purchase code status first. With a registered code, the
			// saved NebulaCodeReson decides: a failed or used code shows the deactivate dialog,
			// otherwise a member gets the unlock panel and a non-member the same deactivate
			// dialog. Members then request unlock data from the server.
			_panelDownload.SetCallBack( delegate() {
				// DL画面からクリックして遷移
				PanelCommonDialog panel = null;

				AppInformation appInfo = AppInformation.GetInstance();
				appInfo.PurchaseCodeStatusCheck(delegate(bool res) {
					
					if(res == true) {
						// 登録済み (状態は保たれている)
						bool is_nebula_member = NebulaUtility.isRegDataLocal() == true ? NebulaUtility.IsNebulaMember : false;
						switch((NebulaUtility.NebulaCodeReson)SystemSaveManager.GetInt32(PrefKey.NebulaCodeReson)) {
						case NebulaUtility.NebulaCodeReson.FAILED_AUTH_CODE:
						case NebulaUtility.NebulaCodeReson.FAILED_USE_CODE:
							// 認証「失敗/使用済」で終了済みデータがそのまま残っているとき
							panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Deactivate"),null);	// DL0035	"ダウンロードコードが使用済か、無効です。"
							panel.SetCallback((bool ret)=>{
								is_nebula_member = false;
							});
							break;
						case NebulaUtility.NebulaCodeReson.SUCCEED_PURCHASE:
						default:
							if(is_nebula_member == true) {
								NebulaUtility.OpenPanelNebulaUnlock();
							} else {
								panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Deactivate"),null);	// DL0035	"ダウンロードコードが使用済か、無効です。"
								panel.SetCallback((bool ret)=>{
									is_nebula_member = false;
								});
							}
							break;
						}
						
						// This check runs straight after the switch; the dialog callbacks that
						// clear is_nebula_member run only when their dialog is closed.
						if(is_nebula_member == true) {
							// 配信サーバでのストーリー解放状況を取得
							NebulaUtility.ReqNebulaUnlockData((t)=>{
								switch (t.result) {
								case DP_RESULT.NORMAL:
									NebulaUtility.OpenPanelNebulaUnlock(delegate {
										// 次回起動時、またはストーリーを読もうとしたときにダウンロードを開始する
										webview_flag = TryDownload(NebulaUtility.GetStoryBGMDLInfo());
										
										// Hide(false) is called here only when TryDownload returns
										// false.
										if(webview_flag == false)	_panelDownload.Hide(false);
									});
									break;
								// Maintenance waits for its dialog to close before calling
								// Hide(false); any other non-normal result calls it at once.
								case DP_RESULT.MAINTENANCE:
									panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_MTN02"), null);	// DL0036	"ダウンロードコード用ページを\n只今メンテナンス中です。\nお手数ですが、\nしばらく時間をおいて\n再度お試しください。"					
									panel.SetCallback((bool ret)=>{
										_panelDownload.Hide(false);
									});
									break;
								default:
									_panelDownload.Hide(false);
									break;
								}
							});
						} else {
							_panelDownload.Hide(false);
						}
					}
					else {
						// 非登録
						// WebViewを開く
						if(pjBASE._inst.isValidCode(NebulaUtility.NebulaCodeReson.NOT_AUTHED) == true) {
							// Without a registered code, a code valid for the NOT_AUTHED reason
							// opens the web view; otherwise the maintenance dialog is shown.
							NebulaUtility.OpenWebViewDialog();
						} else {
							panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_MTN02"), null);	// DL0036	"ダウンロードコード用ページを\n只今メンテナンス中です。\nお手数ですが、\nしばらく時間をおいて\n再度お試しください。"					
							panel.SetCallback((bool ret)=>{
								_panelDownload.Hide(false);
							});
						}
					}
				});
			});
		}
	}

	private void SetIssueID()
	{
		// Built once; the status check runs at creation, so the button callback given to the panel
		// reflects the purchase code status at that moment.
		if(_panelIssueID == null)
		{
			GameObject obj = Instantiate(_nullPanels[(int)OptionType.IssueID]) as GameObject;
			obj.layer = LayerMask.NameToLayer("UI");
			obj.name = "PanelIssueID";
			obj.transform.parent = _parentObj.transform.parent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;

			_panelIssueID = obj.GetComponent<PanelIssueID>();

			PanelCommonDialog panel = null;

			AppInformation appInfo = AppInformation.GetInstance();
			appInfo.PurchaseCodeStatusCheck(delegate(bool res) {
				if(res == true) {
					// With a registered code, an active code shows the authed or deactivate dialog
					// by saved reason, and no active code opens the web view.
					_panelIssueID.SetCallBack( delegate() {
						if(NebulaUtility.hasValidCodeUsing() == true) {
							// 登録済み (状態は保たれている)
							switch((NebulaUtility.NebulaCodeReson)SystemSaveManager.GetInt32(PrefKey.NebulaCodeReson)) {
							case NebulaUtility.NebulaCodeReson.SUCCEED_PURCHASE:
							case NebulaUtility.NebulaCodeReson.SUCCEED_AUTH:
								panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Authed"),null);	// DL0011	認証済み
								_panelIssueID.Hide(false);
								break;
							case NebulaUtility.NebulaCodeReson.FAILED_AUTH_CODE:
							case NebulaUtility.NebulaCodeReson.FAILED_USE_CODE:
								// 認証「失敗/使用済」で終了済みデータがそのまま残っているとき
								panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Deactivate"),null);	// DL0035
								_panelIssueID.Hide(false);
								break;
							default:
								_panelIssueID.Hide(false);
								break;
							}
						} else {
							NebulaUtility.OpenWebViewDialog();
						}
					});
				}
				else {
					// Without a registered code, the button always shows the authed dialog.
					_panelIssueID.SetCallBack( delegate() {
						panel = SystemUI.ShowCommonDialog(Localization.Get("Nebula_Authed"),null);	// DL0011	認証済み
						_panelIssueID.Hide(false);
					});
				}
			});
		}
	}

	private void RemovePrevPanel(OptionType type)
	{
		// Keyed on the newly selected type: choosing WebLink, a web-dialog entry, Download or
		// IssueID again discards that kind's old panel so its builder makes a fresh one.
		if(type == OptionType.WebLink && _panelWebLink != null)
		{
			Destroy(_panelWebLink.gameObject);
			_panelWebLink = null;
		}
		else if((type == OptionType.OfficialWeb || type == OptionType.CS_Service ||
			type == OptionType.Title) && _webDialog != null)
		{
			// OfficialWeb, CS_Service and Title share the single _webDialog.
			_webDialog.Destroy();
			_webDialog = null;
		}
		else if(type == OptionType.Download && _panelDownload != null)
		{
			// A download still running is kept, so returning to Download reuses the same panel.
			if(_panelDownload.IsFinished())
			{
				_panelDownload.Destroy();
				_panelDownload = null;
			}
		}
		else if(type == OptionType.IssueID && _panelIssueID != null)
		{
			_panelIssueID.Destroy();
			_panelIssueID = null;
		}
	}

	public void CheckDownloadCancel(System.Action<bool> callback)
	{
		// Only an unfinished download on the Download page needs confirming; in every other case
		// the callback gets true at once.
		if(_curType == OptionType.Download && _panelDownload != null && !_panelDownload.IsFinished())
		{
			PanelCommonDialog panel = SystemUI.ShowCommonDialog(Localization.Get("Download_CancelConfirm"), null);
			panel.SetCallback( delegate(bool ret) {
				if(ret)
				{
					// Confirming stops BGM and voice before letting the caller leave.
					controllerBGM.stop(true);
					controllerVoice.stop();
					callback(true);
				}
				else
				{
					callback(false);
				}
			});
		}
		else
		{
			callback(true);
		}
	}

	public void CheckIssueIDCancel(System.Action<bool> callback)
	{
		// While the IssueID page has a panel, leaving always asks first and the callback receives
		// the dialog's answer.
		if(_curType == OptionType.IssueID && _panelIssueID != null)
		{
			PanelCommonDialog panel = SystemUI.ShowCommonDialog(Localization.Get("IssueID_CancelConfirm"), null);
			panel.SetCallback( delegate(bool ret) {
				if(ret)
				{
					callback(true);
				}
				else
				{
					callback(false);
				}
			});
		}
		else
		{
			callback(true);
		}
	}

	public void SelectMenu(GameObject obj)
	{
		SoundManager.PlayOneShotUISE (3);	// piyo_2_wave
		
		// Enum.Parse is case-sensitive here and throws if the name matches no member.
		_curType = (OptionType)System.Enum.Parse(typeof(OptionType), obj.name);
		
		// パネル制御
		RemovePrevPanel(_curType);
		// RemovePrevPanel runs first so the builders called from ChangeMenu find the field null
		// and rebuild.
		ChangeMenu(_curType);
	}
	
	private void ChangeMenu(OptionType nextMenu)
	{
		Debug.Log (string.Format("ChangeNextMenu:{0}",nextMenu));

		// Download without a code valid for NOT_AUTHED, and CS_Service always, open the web view
		// and return before the frame highlight changes, so the previous entry stays highlighted.
		if (pjBASE._inst.isValidCode (NebulaUtility.NebulaCodeReson.NOT_AUTHED) == false &&
			nextMenu == OptionType.Download) {
			NebulaUtility.OpenWebViewDialog();
			return;
		} else if (nextMenu == OptionType.CS_Service) {
			NebulaUtility.OpenWebViewDialog();
			return;
		}
		
		foreach(UISprite sprite in _menuFrame)
			sprite.spriteName = _normalFrame;
		
		// nextMenu's integer must be a valid index into _menuFrame.
		_menuFrame[(int)nextMenu].spriteName = _selFrame;
		
		switch(nextMenu)
		{
			case OptionType.Scenario:
				SetScenarioMenu();
				if(_panelScenarioMenu == null)
				{
					Debug.Log("panelGacha is null");
					return;
				}
				// After a skip the panel is rebuilt once through Initialize; otherwise the
				// existing one is just shown.
				if(_isScenarioReady)
				{
					_panelScenarioMenu.Initialize();
					_isScenarioReady = false;
				}
				else
				{
					_panelScenarioMenu.Show();
				}
				// Each page registers its back or save action with GameSection as event data.
				GameSection.SetEventData( _panelScenarioMenu.Back );
				return;
			case OptionType.CharaList:
				SetCharaMenu();
				// The list opens in position-modify mode and returns through OnLeaveOption.
				if(!_panelItemList.Setup(
					PartyManager.GetPartyManager(), 
					PartyManager.ListType.PositionModify, 
					OnLeaveOption,
					PanelItemList.FROM.OPTION))
				{
					Debug.Log("panelGacha is null");
					return;
				}
				return;
			case OptionType.ItemList:
				this.SetCommonDialog("Not yet Support");
				return;
			case OptionType.SoundSetting:
				SetSoundSetting();
				if(_panelSoundSetting == null)
				{
					Debug.Log("panelGacha is null");
					return;
				}
				_panelSoundSetting.gameObject.SetActive(true);
				GameSection.SetEventData( _panelSoundSetting.SaveSetting );
				return;
			case OptionType.NameChange:
				// A focused, empty hero field gives the invalid-name dialog; then the user name
				// must be 1 to 6 characters, so a 7-character name gets the other dialog.
				// Validation reads the input field, while ReqNameChange sends _tmpUserName from
				// OnSubmitUser.
				if(_inputHeroName.selected == true && string.IsNullOrEmpty(_inputHeroName.value))
				{
					SetNameErrorDialog(true);
				}
				else if(_inputUserName.value.Length < 1 || _inputUserName.value.Length > 6)
				{
					SetNameErrorDialog(false);
				}
				else
				{
					// Disabled to block a second submission while the request is pending.
					_btnChangeName.isEnabled = false;
					ReqNameChange();
				}
				return;
			case OptionType.WebLink:
				SetWebLinkList();
				_panelWebLink.gameObject.SetActive(true);
				return;
			case OptionType.OfficialWeb:
				_webDialog = new PanelWebDialog();
				_webDialog.Show(WEB_LINK.GALVITIA);
				GameSection.SetEventData( _webDialog.Back );
				return;
			case OptionType.Download:
				SetDownload();
				_panelDownload.ResetSender();
				_panelDownload.Hide(false);
				GameSection.SetEventData( _panelDownload.Back );
				return;
			case OptionType.ChangeAccount:
				// Account change removes the stored ID and the debug file, resets the game section
				// and returns to the title, then clears shared preferences, reloads remote URLs
				// and resets the download-code user data and flags.
				PrefsUtil.IDDeleteKey();
				
				// File.Delete does not throw when the file is absent.
				System.IO.File.Delete(Application.persistentDataPath + "/debug.xml");
				GameSection.InitializeOnChangeAccount();
				
				GameSection.ChangeEvent( "CHANGE_TITLE" );
				HideLeftPages(false);
				SharedUtility.AllClearSharedPreferences();

				// 変数初期化
				ModalWindow.IsMaking = false; // アカウント削除時
				GameSection.SetZenkakuFlag(null);
				pjBASE._inst.LoadRemoteUrls();
				NebulaUtility.ResetRegistUserData();
				NebulaUtility.ClearLastUserID();
				NebulaUtility.ResetHavePurchaseDataList();
				NebulaUtility.IsPostPurchaseProcessingDone = false;
				NebulaUtility.IsMaintenance = false;
				break;
			case OptionType.Title:
				this.SetCommonDialog("Title");
				break;
			case OptionType.IssueID:
				SetIssueID();
				_panelIssueID.ResetSettings();
				_panelIssueID.Hide(false);
				GameSection.SetEventData( _panelIssueID.Back );
				break;
			case OptionType.Top:
				// datastorageにBottomScene指定無し時はTop
				SeqOption.EffectingInitialScenario = true;
				// The static flag is set before the scene change so the initial scene can read it.
				GameSection.ChangeStayScene( "INITIAL" );
				break;
			default:
				Debug.Log("NoItem in Option");
				break;
		}
	}

	private void SetNameErrorDialog(bool isInvalidName)
	{
		// isInvalidName picks the empty-hero-name message over the length message; closing the
		// dialog re-enables the change button.
		PanelCommonDialog panel = SystemUI.ShowCommonDialog(Localization.Get(isInvalidName ? "InvalidNickname_Dialog_Content_01" : "InvalidNickname_Dialog_Content_02"), null);
		panel.SetCallback( delegate(bool ret) {
			_btnChangeName.isEnabled = true;
		});
	}
	
	private void SetCommonDialog(string msg)
	{
		PanelCommonDialog panel = SystemUI.ShowCommonDialog(msg, null);
		panel.SetCallback( delegate(bool ret) {
			Debug.Log("assert dialog is decided");
		});
	}
	
	private void OnSubmitUser(string inputTxt)
	{
		// Removes one leading CR or LF and any trailing run of them: "\nName\r\n" becomes "Name",
		// while "\n\nName" becomes "\nName".
		_tmpUserName = System.Text.RegularExpressions.Regex.Replace(inputTxt,
			@"(^[\n\r])|([\n\r]*$)",string.Empty);
	}

	private void OnSubmitHero(string inputTxt)
	{
		_tmpHeroName = System.Text.RegularExpressions.Regex.Replace(inputTxt,
			@"(^[\n\r])|([\n\r]*$)",string.Empty);
	}
}
