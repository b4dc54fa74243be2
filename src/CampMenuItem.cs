/*
 * Unity component for one entry of a selectable list. It holds inspector-linked NGUI sprite, label
 * and icon objects, an index and quest ID, an effect object with its Animation, and a current and
 * a pending MenuState. Content arrives through SetEpisode, SetQuest or SetEvent, each taking a
 * position index, a content source and a starting state. InitMenuItem supplies the parent panel
 * and two float borders.
 */
using UnityEngine;

public class CampMenuItem : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public static readonly string[] _menuFrameName = {"menu_active.png__GUI__lobby_prefab","menu_current.png__GUI__lobby_prefab","menu_disable.png__GUI__lobby_prefab"};

	public UISprite					_btnSprite;
	public UILabel					_txtLabel;
	public UISprite					_activeBase;
	public GameObject				_nullDramaIcon;

	public enum MenuState
	{
		Active,
		Current,
		Disable,
		
		/// <summary>
		/// Max comes after the three real states, so (int)MenuState.Max is 3. That matches the
		/// three names in _menuFrameName, which are listed in Active, Current, Disable order.
		/// </summary>
		Max,
	}
	
	/************************************************
	* private variables
	************************************************/
	private PanelScenarioBase		_parent;
	private Transform				_myTrans;
	private int						_myIndex;
	private int						_questID;
	private bool					_selected;

	private GameObject				_effectObj;
	private Animation				_effectAnim;
	private bool					_isEffectPlaying;

	/// <summary>
	/// _delay and _changeState have the float and MenuState types of the arguments to the
	/// two-argument SetEffect overload.
	/// </summary>
	private float					_delay;
	private MenuState				_currentState;
	private MenuState				_changeState;

	/// <summary>
	/// This is the same float pair as the borderTop and borderBtm arguments of InitMenuItem.
	/// </summary>
	private float					_borderTop;
	private float					_borderBtm;

	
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
	
	public void InitMenuItem( PanelScenarioBase parent, float borderTop, float borderBtm )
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

	public void SetEvent( int idx, CoverResult result, MenuState state )
	{
	}
	
	public void SetMenuState( MenuState state )
	{
	}

	public void SetActiveBase( bool show )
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
