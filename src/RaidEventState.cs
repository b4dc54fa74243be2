/*
 * Declares a raid event status panel with inspector labels for the event name, defeated boss count
 * and item info, plus two GameObjects; Initialize takes the event name as a string.
 */
using UnityEngine;


public class RaidEventState : MonoBehaviour
{
	public UILabel	_txtRaidEventName;

	public GameObject	_timeOutInfo;
	public UILabel		_txtDefeatBossNum;

	public UILabel		_txtItemGetInfo;

	public GameObject	_beatInfo;



	private void Start()
	{
	}
	
	private void Update ()
	{
	}
	
	private void setDefeatBonus()
	{
	}

	// シーケンス側から情報が渡される
	public void Initialize(string eventName)
	{
	}

	private void SelectViewInfo()
	{
	}
}
