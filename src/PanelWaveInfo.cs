/*
 * Shows the current and maximum wave numbers, each with a one-digit sprite and a two-digit sprite
 * array, plus an animation and a delete flag.
 */
using UnityEngine;

public class PanelWaveInfo : MonoBehaviour
{
	public UISprite		_digit1Num;
	public UISprite[]	_digit2Num;
	public UISprite		_digit1Max;
	public UISprite[]	_digit2Max;

	private string		_numberSpriteName;
	private Animation	_myAnim;
	private bool		_deleteFlag;


	void Awake()
	{
	}


	public void Initialize( int waveNow, int waveMax )
	{
	}


	void Update()
	{
	}


	public void Dismiss()
	{
	}
}
