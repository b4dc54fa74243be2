/*
 * Declares a boss window built from inspector-assigned NGUI widgets: a boss icon and name, an HP
 * gauge with text, reward points, a scrolling text area split into left, right and top labels, and
 * a row of buttons. Private state records the window kind, the RaidInfo, a selection callback and
 * several one-shot flags. InitWindow and InitRescueCall both take an Action<SelectType>, the same
 * type as the private _callback field. System is imported for Action.
 */
using System;
using UnityEngine;


public class PanelRaidBossWindow : MonoBehaviour
{
	/// <summary>
	/// The four kinds are numbered 0 to 3, so Max is 4 and equals the count.
	/// </summary>
	public enum RaidBossWindowType {
		// 敵ボタンがタップされたときに出す
		SelectSoulNum,
		// バトル後に出す
		RewardGet,
		// すでに挑戦済みの人が出す
		ViewLog,
		// まだ出現してない人が出す
		HelpRequest,

		Max,
	};

	// 選択結果
	public enum SelectType {
		/// <summary>
		/// OK is 0 and Close is 6, so Max is 7; reordering members changes the integer each name
		/// maps to wherever a value is stored or compared as an int.
		/// </summary>
		OK,
		Cancel,
		AnotherFriend,
		Soul_3,
		Soul_1,
		SuperSoul,
		Close,

		Max,
	};



	// Unityモードで設定
	public UITweener	_tweener;

	public UITexture	_bossIcon;

	public GameObject	_nullBossName;
	public UILabel		_txtBossName;

	public GameObject	_nullHPGage;
	public UIFilledSprite	_hpGage;
	public UILabel		_txtHP;

	public GameObject	_nullRewardInfo;
	public UILabel		_txtRewardPt;

	public GameObject	_nullHelpRequest;

	public GameObject	_panelWindow;
	public Transform	_transBase;
	public Transform	_transTxtBase;
	public UIDraggablePanel	_scrollPanel;
	public GameObject	_nullScrollTxt;
	public UILabel		_scrollText_L;
	public UILabel		_scrollText_R;
	public UILabel		_scrollText_Top;
	public UILabel		_scrollTxtLine;
	public Transform[]	_nullBtnPos;
	public Transform	_btnRoot;
	public Transform	_soulIcon;

	public GameObject	_nullBtnInfo;
	/// <summary>
	/// _nullBtnPos, _button and _btnLabel are separate inspector arrays, so the scene can give each
	/// one its own length.
	/// </summary>
	public UIButton[]	_button;
	public UILabel[]	_btnLabel;
	public UISprite		_cancelBtnSprite;

	public	UIButton	_btnFriendSelect;
	public	UILabel[]	_btnDetail;

	public Collider		_touchBlock;		// ウィンドウアニメーション中に呼ばれないように

	// 内部で保持
	MapTextureManager	_texManager;
	private RaidBossWindowType	_windowType;
	private RaidInfo	_raidInfo;

	private UIPanel		_panelScrollText;

	// フレンド選択ロックをかける
	private bool	_disableAnotherFriend;
	private PanelSelectSuperGuts	_panelSuperSoul;
	private bool			_enableSuperSoul;

	/// <summary>
	/// The delegate is private and not serialized, so it is null on each new instance until code
	/// assigns it.
	/// </summary>
	private Action<SelectType>		_callback;

	private bool	_decided;			// 決定ボタンで短期間中に何度も呼ばれないように
	private bool	_destroyOnDismiss;	// 終了時に本体を消す（レイド終了など

	/// <summary>
	/// _isPlayingTween, _isShowingFirstDesc, _decided and _destroyOnDismiss are plain bools that
	/// start false on each instance.
	/// </summary>
	private bool	_isPlayingTween;
	private bool	_isShowingFirstDesc;

	// テキスト幅
	private readonly float	_txtBaseSizeL;
	private readonly float	_txtBaseSizeS;
	// ソウル座標調整
	private readonly float	_soulIconSize;
	// 回復報酬表記下線
	private readonly string	_txtUnderLine;




	// Use this for initialization
	private void Awake()
	{
	}


	// Update is called once per frame
	private void Update()
	{
	}


	// if this object kill, tween will loss
	private void OnDisable()
	{
	}

	public void InitWindow(MapTextureManager mapTexManager, RaidBossWindowType type, RaidInfo info, Action<SelectType> callback)
	{
	}

	public void InitRescueCall(FriendInfo[] friends, Action<SelectType> callback)
	{
	}


	// フレンドセレクション用
	public void UpdateRescueFriendList(FriendInfo[] friends)
	{
	}


	// 動かす
	public void BringIn()
	{
	}

	// 画面外へ
	public void Dismiss(bool destroy)
	{
	}

	// レイドが終了しボスリストから消えるときなど
	public void DestroyWindow()
	{
	}

	public void EnableButtons()
	{
	}


	private void SetBossInfo()
	{
	}

	private void SetButtons()
	{
	}

	private void GetAttakers()
	{
	}

	private void GetHelperFriends(FriendInfo[] friends)
	{
	}

	private void OK()
	{
	}

	private void Cancel()
	{
	}

	// 別の人と冒険する
	private void FriendSelect()
	{
	}

	private void SelectSuperSoul()
	{
	}

	private void Close()
	{
	}
	
	
	private void TweenEnd()
	{
	}
}
