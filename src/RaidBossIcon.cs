/*
 * Declares a raid boss icon with inspector references to soul and timer nodes, raid effect
 * objects, a boss counter label, a base sprite, a soul icon transform and a rest-time label. It
 * also holds private ints for the current soul count, soul refill time and current boss count,
 * plus an inactive-mode flag.
 */
using UnityEngine;

public class RaidBossIcon : MonoBehaviour
{
	// アタッチで設定
	public GameObject	_nullSoul;
	public GameObject	_nullTimer;

	public GameObject[]	_raidEffect;
	public GameObject	_nullBossCounter;
	public UILabel		_txtBossCount;


	public UISprite		_iconBase;

	private GameObject	_parentObj;
	private UIButton	_buttonIcon;

	public Transform	_soulIcon;
	public UILabel		_restTime;

	/// <summary>
	/// The three private ints start at 0 and _isInactiveMode starts false on each new instance.
	/// </summary>
	private int		_curSoulNum;
	private int		_soulFillTime;		// 次にソウル1個増えるまで
	private int		_curBossNum;
	private bool	_isInactiveMode;

	// ソウルアイコン表示サイズ
	private readonly float	_soulSize;
	private readonly float	_soulPosY;




	private void Awake()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	public void Initialize(GameObject parent)
	{
	}

	public void UpdateRaidSoulInfo()
	{
	}


	private void UpdateRaidSoulRecoveryTime()
	{
	}

	public void SetButtonActive(bool active)
	{
	}

	public void ShowButton(bool show)
	{
	}

	// ソウル切れて出撃不能
	public void SetInactiveMode(bool inactive)
	{
	}


	private void Select()
	{
	}
}
