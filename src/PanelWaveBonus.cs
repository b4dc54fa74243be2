/*
 * Runs a bonus slot of SlotDrumItem drums through eSlotState, from Appear to Finish. It keeps a
 * counter, a step, a force-stop flag, an element list, a spin audio source and a mana speed rate;
 * the drums have their own setSpeedRate.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelWaveBonus : MonoBehaviour
{
	private enum eSlotState
	{
		Appear,
		Rotate,
		WaitStop,
		Decide,
		Finish,
	}

	/// <summary>
	/// This is a const, so its value of 3 is fixed at compile time.
	/// </summary>
	private const int _slotNum = 3;

	public GameObject[]	_drumObject;

	private eSlotState			_state;
	private SlotDrumItem[]		_drum;
	private float				_counter;
	private int					_step;
	private bool				_forceStop;
	private List<ELEMENT_TYPE>	_flagList;
	private AudioSource			_spinAudio;
	private float				_fManaSpeedRate;


	public void setManaSpeedRate( float rate )
	{
	}


	void Awake()
	{
	}


	public void InitializeDrum( GameObject objEffect )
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


	private void LotSlot()
	{
	}


	public void GenerateBonus()
	{
	}


	private void OnClickStop()
	{
	}
}
