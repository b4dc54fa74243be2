/*
 * Runs the helper character's appearance through the In, Move, Stay and Out animation states. It
 * keeps a list of element types, the index of the current one and a mana counter, a link to the
 * mana gauge panel, and a message object with its label and a playing flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPilicaHelp : MonoBehaviour
{
	private enum AnimState
	{
		In,
		Move,
		Stay,
		Out,
		Max,
	}

	public UISprite		_spriteMana;
	public GameObject	_rootObj;

	private Transform			_thisTrans;
	private Animation			_animation;
	private List<ELEMENT_TYPE>	_flagList;
	private int					_curManaIdx;
	private AnimState			_state;
	private float				_manaCounter;
	private PanelManaGage		_manaGage;
	private GameObject			_pilicaMsg;
	private UILabel				_msgTxt;
	private bool				_isPilicaMsgPlaying;
	private readonly string[]	_animName;
	private readonly string[]	_manaIconName;
	private readonly float		_slotSpeed;
	private readonly float		_moveTargetX;
	private readonly float		_moveSpeed;


	void Awake()
	{
	}


	void Update()
	{
	}


	void OnDestroy()
	{
	}


	public void SetHelpPilica()
	{
	}


	public void SetPilicaOut()
	{
	}


	public void HidePilica()
	{
	}


	public void SetPilicaMsg( string msg )
	{
	}


	private void ReleaseMana()
	{
	}


	private void OnTapMana()
	{
	}
}
