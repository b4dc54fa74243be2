/*
 * Holds the battle screen's GUI state as a Unity component. Its public fields are serialized for
 * the Inspector and point at the GUI camera, the treasure anchor and positions, the wave label,
 * the boss-warning node, the pause, fast, auto and character-change colliders, the range and skill
 * buttons, the fast and auto sprites, and the win and lose result panels. Its private fields track
 * the screen mode, the current wave, the pause and give-up dialogs, the helper panel with its own
 * state and timers, and the pause-time character selection. It also caches the battle, enemy and
 * interface managers and a sound-effect player.
 */
using UnityEngine;

public class PanelBattleGUI : MonoBehaviour
{
	/// <summary>
	/// Max is the last member, so its value, 2, equals the number of states before it.
	/// </summary>
	private enum PilicaHelpState
	{
		Wait,
		Helping,
		Max,
	}

	/// <summary>
	/// An enum field starts at zero, so _mode is Standby until something assigns it.
	/// </summary>
	private enum eMode
	{
		Standby,
		PauseMenu,
		SideMenu,
	}

	public Camera		_guiCam;
	public GameObject	_battleGuiRoot;
	public GameObject	_nullTreasure;
	public Transform[]	_treasurePos;
	public UILabel		_txtWaveInfo;
	public GameObject	_nullBossWarning;
	public Collider		_pauseButton;
	public Collider		_fastButton;
	public Collider		_autoButton;
	public Collider		_changeCharaterButton;
	public UIButton		_rangeButton;
	public UIButton		_skillButton;
	public UISprite		_fastSpriteBase;
	public UISprite		_fastSpriteLabel;
	public UISprite		_autoSpriteBase;
	public UISprite		_autoSpriteLabel;
	public GameObject	_parentResult;
	public GameObject	_panelResultWin;
	public GameObject	_panelResultLose;
	public GameObject	_nullAnchor;

	private bool				_preTouchFlag;
	private bool				_preSPButtonFlag;
	private TreasureIcon		_lastTreasureIcon;
	private eMode				_mode;
	private int					_nNowWave;
	private PanelCommonDialog	_pauseDialog;
	private PanelCommonDialog	_giveUpDialog;
	private PanelPilicaHelp		_pilicaHelp;
	private PilicaHelpState		_pilicaState;
	private float				_pilicaCounter;
	private float				_pilicaMsgCounter;
	private GameObject			_pauseSelectPlayerCharaPanel;
	private bool				_bSelectPlayerChara;
	private Transform			_pauseSelectBG_trans;
	private bool				_bPauseSelect_AnimStart;
	/// <summary>
	/// This is a System.DateTime, which reads the system clock and is not affected by Unity's
	/// Time.timeScale.
	/// </summary>
	private System.DateTime		_fPauseSelect_AnimStartTime;
	private long				_fPauseSelect_AnimAllTime;
	/// <summary>
	/// These fields are readonly, so they can only be set where declared or in a constructor, never
	/// while the battle runs.
	/// </summary>
	private readonly float		_pilicaWaitTime;
	private readonly float		_superPilicaWaitTime;
	private BattleManager		_battleManager;
	private EnemyManager		_enemyManager;
	private InterfaceManager	_interfaceManager;
	private SePlayer			_sePlayer;


	void Awake()
	{
	}


	void Start()
	{
	}


	public void setAutoBattle()
	{
	}


	public void SetFastBattle()
	{
	}


	void Update()
	{
	}


	void OnDestroy()
	{
	}


	public void SetHide()
	{
	}


	public void SetWaveNum( int num, int max )
	{
	}


	public void SetBossWarning()
	{
	}


	public void SetPilicaHelp( bool showPilicaMsg )
	{
	}


	public void BatleDisableGUI()
	{
	}


	public void PauseGame( bool pause )
	{
	}


	public void ProduceTreasureBox( int posNo, Vector3 pos3d, TreasureType type, bool isRaid )
	{
	}


	private void DisableGUI()
	{
	}


	public void OnPauseButton()
	{
	}


	public void StartCharaSelectPanel( DragMarker.eFaceFlickCommand com )
	{
	}


	private void OnFastPlayButton()
	{
	}


	private void OnAutoPlayButton()
	{
	}


	private void CreatePauseDialog()
	{
	}


	private void CreateCharaSelect( DragMarker.eFaceFlickCommand com )
	{
	}


	public void selectPlayerChara_BackPanel()
	{
	}


	public void selectPlayerChara( CharaBehavior sel )
	{
	}


	private void update_CharaSelect()
	{
	}


	private void PauseCallback( string buttonName )
	{
	}


	private void CreateGiveUpDialog()
	{
	}


	private void GiveUpCallback( string buttnName )
	{
	}
}
