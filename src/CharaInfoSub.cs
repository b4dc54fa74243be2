/*
 * Sub-window for the character info screen holding a tween, a base transform and title and body
 * labels, with the current skill ID and an active flag as its state.
 */
using UnityEngine;
using PartyParameter;

public class CharaInfoSub : MonoBehaviour
{
	public UITweener		_tweener;
	public Transform		_base;
	public UILabel		 	_txtInfoTitle;
	public UILabel		 	_txtInfoTop;

	private int				_currentSkillID;
	private bool			_isActive;
	private readonly float	_windowHeightS;

	void Awake ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void InitAbilityDetail (skillParameter skill, QuestDigest requirement, bool isActive)
	{

	}

	public void Toggle()
	{
	}
	
	private void TweenEnd()
	{
	}
}
