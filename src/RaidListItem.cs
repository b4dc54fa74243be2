/*
 * Declares a raid list entry with inspector widgets for a base sprite, icon, HP gauge, boss name
 * and level, HP text, discoverer, time left, time state and end info. InitRaidItem takes a texture
 * manager, a parent GameObject and a RaidInfo.
 */
using UnityEngine;


public class RaidListItem : MonoBehaviour
{
	public UISprite		_baseSprite;		// ウィンドウの底面（有効・無効で切り替える）
	public UITexture	_iconTex;

	public UIFilledSprite	_hpGage;
	public UILabel		_bossName;
	public UILabel		_bossLv;
	public UILabel		_txtHP;
	public UILabel		_discoverer;
	public UILabel		_timeLeft;
	public UILabel		_txtTimeState;

	public UILabel		_txtEndInfo;
	public UISprite		_endInfoBase;

	/// <summary>
	/// Public, so any class can read or replace the RaidInfo directly without calling a method.
	/// </summary>
	public RaidInfo		_raidInfo;

	private GameObject		_parentObj;
	private MapTextureManager	_texManager;
	private string			_iconTexName;			// テクスチャ再利用のため

	/// <summary>
	/// Starts false on each new instance, while _iconTexName starts null.
	/// </summary>
	private bool	_setIcon;

	private readonly string	_activeFrame;
	private readonly string	_finishedFrame;



	private void Awake()
	{
	}


	private void Update ()
	{
	}

	public void InitRaidItem(MapTextureManager mapTexManager, GameObject parent, RaidInfo info)
	{
	}

	private void setTime()
	{
	}

	public void DestroyItem()
	{
	}

	public void BringIn()
	{
	}


	public void Dismiss()
	{
	}


	private void Execute()
	{
	}
}
