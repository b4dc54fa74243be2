/*
 * Holds the battle mana gauge's state: the ManaIcon list, anchor transforms, an array of filled
 * flags, and the icon under drag. It also keeps a shake with its duration and power, an
 * accumulated mana damage count, and the icon and effect prefabs.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelManaGage : MonoBehaviour
{
	public Camera		_guiCam;
	public Transform[]	_nullManaPos;
	public GameObject	_nullManaIcon;

	private List<ManaIcon>	_manaList;
	/// <summary>
	/// _isFilled is a plain bool array, so its length is fixed once it is created, unlike the
	/// _manaList List.
	/// </summary>
	private bool[]			_isFilled;
	private ManaIcon		_dragTarget;
	private bool			_shakeFlag;
	private float			_shakeTime;
	private float			_shakeTimeMax;
	private float			_shakePower;
	private int				_manaDamage;
	private GameObject		_objManaIconPrefab;
	private GameObject		_objManaEffectPrefab;


	void Awake()
	{
	}


	void OnDestroy()
	{
	}


	void Update()
	{
	}


	public void shakeManaPanel( float time, float power )
	{
	}


	public void addManaDamage( int damage )
	{
	}


	public void clearManaDamage()
	{
	}


	public void breakAllMana()
	{
	}


	public void ExecSpSkill()
	{
	}


	public void ClearActiveEffect()
	{
	}


	public void SetActiveEffect( ELEMENT_TYPE manaType, int manaNum )
	{
	}


	private void SortIcons( int lastIndex )
	{
	}


	public void RefreshManaList()
	{
	}
}
