/*
 * Drives the defeat screen's continue flow through ContinueState: from None, through choosing to
 * continue, confirming a quit or opening the shop, to giving up or continuing the battle. It keeps
 * two common dialogs, a coin shop panel, stone and revival counts, the item-use mode, and raid
 * boss settings with an added time.
 */
using UnityEngine;

public class PanelResultLose : MonoBehaviour
{
	private enum ContinueState
	{
		None,
		SelectContinue,
		ConfirmQuit,
		SelectShop,
		BattleGiveUp,
		BattleContinue,
		Max,
	}

	public GameObject	_nullLosePlate;
	public GameObject	_nullContinuePanel;

	private ContinueState		_state;
	private PanelCommonDialog	_commonDialog;
	private PanelCommonDialog	_checkDialog;
	private PanelCoinShop		_panelCoinShop;
	private bool				_overLine;
	private int					_numStone;
	private int					_numRevival;
	private ITEMUSE_TYPE		_continueMode;
	private bool				_bRaidBoss;
	private float				_fAddRaidBossTime;


	void Awake()
	{
	}


	public void SetResult( bool overLine, int numRevival, int numStone, bool bRaidBoss, float addTime )
	{
	}


	private void ContinueGame( string buttnName )
	{
	}


	private void QuitGame( string buttnName )
	{
	}


	private void OnCoinShopClose()
	{
	}


	private void CoinShop( string buttnName )
	{
	}


	private void InitContinueSelect()
	{
	}


	private void InitQuitConfirm()
	{
	}


	private void InitShopSelect()
	{
	}
}
