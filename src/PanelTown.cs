/*
 * Declares the town screen: inspector-assigned NGUI widgets for the background, place name,
 * lottery button, a draggable quest list and a raid banner. Private state holds lists of
 * QuestListItem and RaidListItem, a PanelRaidBossWindow, texture-loading flags and a LandmarkState
 * field. Four static fields record the last mode, the selected quest, the selected raid and an
 * effect flag. Because they are static, every PanelTown shares them and they outlive any one
 * instance; ClearStaticValues is the static method declared beside them.
 */
using System.Collections.Generic;
using UnityEngine;


public class PanelTown : MonoBehaviour
{
	/// <summary>
	/// FromMap is 0, AfterQuest 1 and AfterRaid 2, so FromMap is also the default value of any
	/// unassigned LastMode.
	/// </summary>
	public enum LastMode {
		FromMap,
		AfterQuest,
		AfterRaid,
	}

	/// <summary>
	/// There are fifteen states, from 0 for PlayingEffects to 14 for QuestClear, so Max is 15.
	/// </summary>
	public enum LandmarkState {
		PlayingEffects,
		CheckRaidInfo,
		Update,
		CardNumOver,
		CheckAP,
		SelectItem,
		SelectQuest,
		RaidResult,
		SelectRaidSoul,
		CheckSoul,
		CheckSuperSoulShop,
		CheckSuperSoul,
		SelectRaid,
		ExitRaid,
		QuestClear,
		Max,
	}


	// Unityモードで設定
	public UITexture		_bgTex;			// 街の画像
	public UILabel			_placeName;		// 街の名前
	public GameObject		_placeNameBase;	// 街の名前座布団
	public UIButton			_btnLottery;	// 抽選ボタン
	public UIDraggablePanel		_listPanel;
	public UIGrid			_questListRoot;
	public UITexture		_raidBannerTex;		// レイド開催時のバナー
	public GameObject		_nullEventItem;


	// 内部で保持
	private MapTextureManager	_mapTexManager;

	private UIPanel	_clipPanel;

	private RaidEventState		_raidState;			// レイド開催の情報
	private PanelRaidBossWindow	_raidWindow;		// ボス戦決定ウィンドウ
	private List<QuestListItem>	_questItems;		// クエストのリスト
	private List<RaidListItem>	_raidItems;			// レイドのリスト

	private int	_areaID;
	private int	_townID;
	private int	_bgID;
	private bool	_isLotteryExist;

	private UITweener	_bgTweener;
	private Animation	_raidBgAnim;		// レイド開催時の演出用

	/// <summary>
	/// A new instance starts at 0, which is PlayingEffects.
	/// </summary>
	private LandmarkState	_state;			// クエストエリアのステートマシン

	// Textureのロード済みか
	private bool	_isLoadingBG;
	/// <summary>
	/// The four texture flags start false on each instance.
	/// </summary>
	private bool	_isLoadingRaidBanner;
	private bool	_bringInBG;
	private bool	_bringInBanner;

	private GameObject		_nullCommonDialog;
	private PanelCommonDialog	_commonDialog;

	private string	_curAnimName;
	/// <summary>
	/// _curAnimName starts null and _counter starts at 0f.
	/// </summary>
	private float	_counter;

	/// <summary>
	/// The static initializer runs once, when the class is first used, not once per instance, so a
	/// value written here persists across town panels until code writes it again.
	/// </summary>
	public static LastMode	lastMode = LastMode.FromMap;
	/// <summary>
	/// _selectedQuest and _selectedRaid are static references, so they keep their objects after the
	/// PanelTown that set them is destroyed.
	/// </summary>
	private static QuestDigest	_selectedQuest;		// 街全体用
	private static RaidInfo	_selectedRaid;
	/// <summary>
	/// Public and static, so any class can read or write it without a PanelTown reference; it
	/// starts false.
	/// </summary>
	public static bool	_setQuestEffect;


	private void Awake()
	{
	}

	// Use this for initialization
	private void Start ()
	{
	}

	private void OnDisable()
	{
	}

	private void Update ()
	{
	}


//---------------------
//--- 初期化関連
//---------------------

	// PanelMapScreenから入る初期化
	public void Initialize(int areaID, int townID)
	{
	}


	// 街背景の再読み込み
	private void RequestBGLoad()
	{
	}

	// Raidバナーの読み込み
	private void RequestRaidBannerLoad()
	{
	}

	// 街切り替えで呼ばれる破棄
	public void DestroyItems()
	{
	}

	private void ShowRaidEventNotOpen()
	{
	}


//---------------------

	private void UpdateRaidList()
	{
	}

//---------------------


	public void ClearSelectedState()
	{
	}

//---------------------



// ----
//	画面遷移系メソッド
// ----
	// 画面外から中央に移動
	public void BringIn(bool animate)
	{
	}

	public void Dismiss(bool animate)
	{
	}

	public void HidePlaceName(bool hide)
	{
	}

//---------------------


	private void CreateQuestList(daPlaceInfo place)
	{
	}

	public void ResetQuestList()
	{
	}


	private void CreateRaidList()
	{
	}


	private void ResetListPosition()
	{
	}

	private void ResetRaidList()
	{
	}

	private void CreateRaidWindow()
	{
	}

	void RaidAchieveBonus(RaidInfo info)
	{
	}

	private void RaidViewLog(RaidInfo info)
	{
	}

	private void RaidRescueCall(RaidInfo info)
	{
	}

	private void RaidSelectSoul(RaidInfo info)
	{
	}

	// 街背景のタップによる抽選室遷移
	private void Lottery()
	{
	}


	private void SelectQuest(QuestDigest digest)
	{
	}

	private void SelectRaid(RaidInfo info)
	{
	}


	public void BringBackRaidWindow()
	{
	}



// ---------
//	ボタン系コールバック
// ---------

	// バナーをタップして詳細へ
	public void SelectItem()
	{
	}


	// 選択した探索クエストに飛ぶ
	public void ExecQuest()
	{
	}


	public void ExecRaid()
	{
	}


	// 街リストに戻る
	public void BringInList()
	{
	}


	// 街リストを退場
	public void DismissList()
	{
	}


//---------------------

	private void SetFocus(int idx)
	{
	}


	private void SetClearEffect()
	{
	}


	private void SetBGTexture(Texture2D tex)
	{
	}

	private void SetRaidBannerTexture(Texture2D tex)
	{
	}

	private void CreateCommonDialog()
	{
	}

	public static void ClearStaticValues()
	{
	}
}
