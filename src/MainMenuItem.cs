/*
 * Unity component for one menu button entry. It holds inspector-linked sprite, label and icon
 * objects, a UIButtonOffset, an index and quest ID, an effect object with its Animation, and a
 * current and a pending MenuState. SetEpisode and SetQuest fill it from an index, content and
 * state. SetMenuState also takes a bool named isQuest.
 */
using UnityEngine;

public class MainMenuItem : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public static readonly string[] _menuFrameName = {"btn_provisional.png__GUI__gamemain__gamemain_prefab","menu_main_current.png__GUI__gamemain__gamemain_prefab","menu_main_disable.png__GUI__gamemain__gamemain_prefab"};
	
	public UISprite				_btnSprite;
	public UILabel				_txtLabel;
	public GameObject			_nullDramaIcon;

	public enum MenuState
	{
		Active,
		Current,
		Disable,
		
		/// <summary>
		/// Max follows Active (0), Current (1) and Disable (2), so its value 3 equals the length of
		/// _menuFrameName, whose three names follow that same order.
		/// </summary>
		Max,
	}
	
	/************************************************
	* private variables
	************************************************/
	private UIButtonOffset		_btnOffset;
	private PanelScenarioBase	_parent;
	private int					_myIndex;
	private int					_questID;
	private bool				_isActive;

	private GameObject			_effectObj;
	private Animation			_effectAnim;
	private bool				_isEffectPlaying;
	
	/// <summary>
	/// _delay and _changeState have the float and MenuState types of the arguments to the
	/// two-argument SetEffect overload.
	/// </summary>
	private float				_delay;
	private MenuState			_currentState;
	private MenuState			_changeState;
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void InitMenuItem( PanelScenarioBase parent )
	{
	}

	/************************************************
	* public methods
	************************************************/
	public void SetEpisode( int idx, EpisodeInfo info, MenuState state )
	{
	}
	
	public void SetQuest( int idx, int questID, MenuState state )
	{
	}

	public void SetMenuState( MenuState state, bool isQuest )
	{
	}
	
	public void SetTitle( string title )
	{
	}
	
	public void SetDramaIcon( bool show )
	{
	}

	// エフェクトセット
	public void SetEffect()
	{
	}
	
	// エフェクトセット(遅延:遅延後の状態へ移行)
	public void SetEffect( float delay, MenuState changeState )
	{
	}

	/************************************************
	* private methods
	************************************************/
	private void Select()
	{
	}
}
