/*
 * Plays the victory result screen as a chain of stages named by ResultDispState. Most stages have
 * an Init, an Exec and a Skip method; ReqFriendPre, ReqFriend and LvUpUser have no Skip. Shared
 * fields carry progress from stage to stage: a counter and a step, experience rates moving from
 * current to target at a speed, gold moving from current to target, a bonus count, and a pause
 * flag for the friend request. Earnings and a time-up flag arrive through SetResult, and
 * OnFingerTap receives a finger index and a screen position.
 */
using UnityEngine;

public class PanelResultWin : MonoBehaviour
{
	/// <summary>
	/// Done is 12 and Max is 13, the number of members before it.
	/// </summary>
	private enum ResultDispState
	{
		WinLogo,
		ExpChara,
		LvUpChara,
		ReqFriendPre,
		ReqFriend,
		ResultLogo,
		ExpUser,
		BonusUser,
		GoldUser,
		LvUpUser,
		OpenTreasure,
		GoldTreasure,
		Done,
		Max,
	}

	public GameObject		_nullWinPlate;
	public GameObject		_nullHelperPlate;
	public GameObject		_nullResultPlate;
	public GameObject[]		_nullResultPanel;
	public GameObject		_nullExpToNext;
	public GameObject		_nullHelperItem;
	public GameObject		_nullHelperWindow;
	public UILabel			_experience;
	public UILabel			_expToNext;
	public UILabel			_getGold;
	public UILabel			_currentGold;
	public UILabel			_treasureGold;
	public UIFilledSprite	_gageSprite;
	public Animation		_LogoAnimation;
	public GameObject[]		_bonusObjectOn;
	public GameObject[]		_bonusObjectOff;
	public UISprite[]		_bonusTitle;
	public UITweener[]		_bonusTweener;
	public UILabel			_bonusUpText;
	public GameObject		_bonusUpObject;
	public Transform		_helperRing;

	private daBattleEarning		_battleEarnings;
	private bool				_isTimeUp;
	private bool				_enableResultSeq;
	private ResultDispState		_state;
	private float				_counter;
	private int					_step;
	/// <summary>
	/// Experience is tracked as a float rate with a float speed, while the gold amounts are ints
	/// moved by the float _goldAddSpeed.
	/// </summary>
	private float				_curExpRate;
	private float				_tgtExpRate;
	private float				_expAddSpeed;
	private int					_curGold;
	private int					_tgtGold;
	private int					_addGold;
	private int					_bonus_cnt;
	private float				_goldAddSpeed;
	private bool				_pauseReqFriend;
	private int					_lvUpCharaCnt;
	private PanelLvUpChara		_lvUpChara;
	private PanelCommonDialog	_cmnDialog;
	private HelperInfoItem		_helperItem;
	private PanelLvUpUser		_lvUpUser;
	private ItemTreasureBox[]	_treasure;


	void Awake()
	{
	}


	/// <summary>
	/// Unity calls OnEnable after Awake on first activation and again each time the object is
	/// re-enabled; OnDisable below is its counterpart.
	/// </summary>
	void OnEnable()
	{
	}


	void OnDisable()
	{
	}


	void OnDestroy()
	{
	}


	void Update()
	{
	}


	private void OnFingerTap( int fingerIndex, Vector2 fingerPos )
	{
	}


	private void UpdateHelperRing()
	{
	}


	private void InitWinLogo()
	{
	}


	private void ExecWinLogo()
	{
	}


	private void SkipWinLogo()
	{
	}


	private void InitExpChara()
	{
	}


	private void ExecExpChara()
	{
	}


	private void SkipExpChara()
	{
	}


	private void InitLvUpChara()
	{
	}


	private void ExecLvUpChara()
	{
	}


	private void SkipLvUpChara()
	{
	}


	private void InitReqFriendPre()
	{
	}


	private void ExecReqFriendPre()
	{
	}


	private void InitReqFriend()
	{
	}


	private void ExecReqFriend()
	{
	}


	private void OnReqFriend( string msg )
	{
	}


	private void InitResultLogo()
	{
	}


	private void ExecResultLogo()
	{
	}


	private void SkipResultLogo()
	{
	}


	private void InitExpUser()
	{
	}


	private void ExecExpUser()
	{
	}


	private void SkipExpUser()
	{
	}


	private void InitBonusUser()
	{
	}


	private void ExecBonusUser()
	{
	}


	private void SkipBonusUser()
	{
	}


	private void InitGoldUser()
	{
	}


	private void ExecGoldUser()
	{
	}


	private void SkipGoldUser()
	{
	}


	private void InitLvUpUser()
	{
	}


	private void ExecLvUpUser()
	{
	}


	private void InitOpenTreasure()
	{
	}


	private void ExecOpenTreasure()
	{
	}


	private void SkipOpenTreasure()
	{
	}


	private void InitGoldTreasure()
	{
	}


	private void ExecGoldTreasure()
	{
	}


	private void SkipGoldTreasure()
	{
	}


	public void SetResult( daBattleEarning earning, bool timeup )
	{
	}


	public void SetStartReqFriend()
	{
	}
}
