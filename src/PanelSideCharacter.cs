/*
 * Controls a tweened side panel that lists sub characters as SideCharaItem entries in a UIGrid,
 * tracked through PanelState. Each SideCharaItem takes a PanelSideCharacter as its parent in
 * SetSideCharacter, and SelectCharacter accepts the chosen CharaBehavior.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelSideCharacter : MonoBehaviour
{
	public enum PanelState
	{
		PanelIn,
		PanelOut,
		BringIn,
		Dismiss,
		Max,
	}

	public TweenPosition	_tweenPanel;
	public UIGrid			_uiGrid;

	private List<SideCharaItem>	_sideCharaItems;
	private PanelState			_state;
	private CharaBehavior		_switchTarget;


	void Awake()
	{
	}


	void Update()
	{
	}


	public void InitSideCharacters( List<CharaBehavior> subChara, CharaBehavior switchTarget )
	{
	}


	public void SelectCharacter( CharaBehavior chara )
	{
	}


	public void OnClickClose()
	{
	}


	public void BringPanelIn()
	{
	}


	public void Dismiss()
	{
	}


	private void TweenEventReceiver()
	{
	}
}
