/*
 * One slot drum that cycles through element values, moving through the Stop, Rotate, StopTo and
 * Decide states. Callers drive it with ReqRotate, SetTarget, ReqStop with a fast flag, and
 * ForceStop; setSpeedRate and the effect prefab setter configure it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SlotDrumItem : MonoBehaviour
{
	private enum eDrumState
	{
		Stop,
		Rotate,
		StopTo,
		Decide,
	}

	private const int	_itemNum		= 6;
	private const float	NORMAL_SPEED	= 450f;
	private const float	SLOW_SPEED		= 300f;
	private const float	DIFF_Y			= 30f;
	/// <summary>
	/// SLOW_SPEED_RATE is SLOW_SPEED divided by NORMAL_SPEED: 300 / 450 = 0.6666667.
	/// </summary>
	private const float	SLOW_SPEED_RATE	= 0.6666667f;

	private Transform			_myTransform;
	private eDrumState			_state;
	private UISprite			_sprite;
	private ELEMENT_TYPE		_value;
	private ELEMENT_TYPE		_target;
	private bool				_ReqStop;
	private bool				_StopFast;
	private float				_counter;
	private List<ELEMENT_TYPE>	_flagList;
	private float				_slotSpeed;
	private GameObject			_objPanelWaveBonusEffectPrefab;

	/// <summary>
	/// The field is static, so every drum shares one name table.
	/// </summary>
	private static string[] _drumItemName;


	public void setPanelWaveBonusEffectPrefab( GameObject obj )
	{
	}


	void Awake()
	{
	}


	void OnDestroy()
	{
	}


	public void setSpeedRate( float speed_rate )
	{
	}


	public void Initialize( List<ELEMENT_TYPE> flag, ELEMENT_TYPE initVal )
	{
	}


	void Update()
	{
	}


	private void NextValue()
	{
	}


	private void ExecStopEffect()
	{
	}


	public void ReqRotate()
	{
	}


	public void SetTarget( ELEMENT_TYPE target )
	{
	}


	public void ReqStop( bool fast )
	{
	}


	public void ForceStop()
	{
	}
}
