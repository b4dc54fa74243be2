/*
 * Declares the world map: parallel inspector arrays for area icons, quest-count icons and labels,
 * and area name labels; a present box button with its animation and count widgets; an event banner
 * table; and private state for a WorldMapState, the selected area index and the next main area ID.
 */
using UnityEngine;

public class PanelWorldMap : MonoBehaviour
{
	/// <summary>
	/// Update is 0 and CoverOpeningDrama is 7, so Max is 8.
	/// </summary>
	public enum WorldMapState {
		Update,
		SelectArea,
		SelectPresent,
		SelectBanner,
		Hidden,
		CoverInfoUpdate,
		CoverDramaLoading,
		CoverOpeningDrama,

		Max
	};


	// Unityモードでアタッチ
	public UIButton[]	_btnAreaIcon;		// チュートリアルに使う街アイコンのボタン

	/// <summary>
	/// _areaIcon, _questNumIcon, _questNumTxt and _areaNameLabel are separate arrays, so a shared
	/// index only reaches matching entries if the scene gives them matching lengths.
	/// </summary>
	public Transform[]	_areaIcon;
	public GameObject[]	_questNumIcon;
	public UILabel[]	_questNumTxt;
	public GameObject[]	_areaNameLabel;

	public UIButton		_presentIcon;		// プレゼントボックスアイコン
	public GameObject	_presentAnim;		// 同アニメーション
	public UILabel		_presentNum;		// プレゼントの数
	public GameObject	_presentNumIcon;	// プレゼント数表示枠

	public UITable		_nullEventBanner;	// クエスト開催中バナー用ヌル

	public GameObject	_eventIcon;

	private GameObject	_nextIcon;			// 進行予定のアイコン
	/// <summary>
	/// A fresh _state holds 0, which is Update.
	/// </summary>
	private WorldMapState	_state;
	/// <summary>
	/// _selectedArea starts at 0, as does _nextMainAreaID below.
	/// </summary>
	private int			_selectedArea;

	private int	_nextMainAreaID;			// AP補完時に次の予定地に直行する

	private Texture2D	_dummyBannerTex;

	private GameObject		_nullCommonDialog;
	private PanelCommonDialog	_commonDialog;

	private readonly int	targetFlag;


	private void Awake()
	{
	}

	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
	}

	// ---------
	//	ワールドマップ画面遷移メソッド
	// ---------

	// データ取得後すぐ呼ばれる
	public void Initialize()
	{
	}

	// GameScene破棄時に呼ばれる
	public void DestroyWorldMap()
	{
	}


	public void Dismiss()
	{
	}

	public void InitAreaIcons()
	{
	}

	// ---------
	//	バナー系
	// ---------

	private void CreateTopBanner()
	{
	}


	// ---------
	//	プレゼント
	// ---------

	private void UpdatePresentNum()
	{
	}


	private void SetKeyIcon(int idx, int rank)
	{
	}


	// ---------
	//	エリア選択
	// ---------
	private void SelectArea(GameObject obj)
	{
	}

	private void SelectEventArea()
	{
	}

	private void SelectPresent()
	{
	}


	private void ResetBannerPosition()
	{
	}

	private void SelectBanner(BannerInfo info)
	{
	}

	private void OnTapInformation()
	{
	}

	private void ShowWebDialog(string header, string src)
	{
	}

	private void CreateCommonDialog()
	{
	}


	public void onEventButtonClicked()
	{
	}
}
