/*
 * Unity component that stages a character's arrival. It holds a character texture and two
 * Animations, a FileLoader, an EventPlayer, the CardInfo being shown, and texture, voice and
 * message strings. It steps through SeqState from waiting for a load to the end of a drama. Three
 * bools cover the first-time meet quest, the first-time character quest and the meet-event case.
 */
using UnityEngine;
using CardData;

public class PanelNewCommer : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public UITexture				_charaTex;
	public Animation				_animNewComer;
	public Animation				_animMeetQuest;
	
	
	/************************************************
	* private variables
	************************************************/
	private FileLoader				_fileLoader;
	private EventPlayer				_eventPlayer;
	private CardInfo				_cardInfo;
	private string					_charaTexName;
	private bool					_setCharaTexture;
	private string					_voiceName;
	private string					_infoMsg;
	
	/// <summary>
	/// The states are declared in order from WaitLoad = 0, so Max is 10. _state holds the current
	/// step.
	/// </summary>
	private enum SeqState
	{
		WaitLoad = 0,
		LoadCharaTex,
		NewComerEffect,
		MeetQuestEffect,
		Effect_Done,
		FadeWait,
		Start_Drama,
		Drama_Playing,
		QuestInfo,
		Drama_Done,
		Max,
	}
	private SeqState				_state;
	
	private float					_counter;
	private readonly float			_effectWaitTime = 3.0f;
	
	enum CharaQuestType
	{
		Normal = 0,					// かけら集め
		Meet,						// 真のキャラ解禁クエスト
		None,
		/// <summary>
		/// Max is 3, one past Normal, Meet and None.
		/// </summary>
		Max,
	}
	
	private bool					_firstTimeMeetQuest;
	
	private bool					_firstTimeCharaQuest;
	
	private bool					_isMeetEvent;
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnDestroy()
	{
	}

	/************************************************
	* public methods
	************************************************/
	public void BringPanelIn()
	{
	}
	
	public void Dismiss()
	{
	}
	
	public void HideEvent()
	{
	}
	
	public void OnTapScreen()
	{
	}

	/************************************************
	* private methods
	************************************************/
	private void LoadCharaTex()
	{
	}
	
	private void SetNewComer( Texture2D tex )
	{
	}
	
	// 背景の設定
	private void SetBG()
	{
	}
	
	// クエストの情報設定
	private void SetQuestInfo()
	{
	}
	
	private void SetFirstTimeInfo( eFirstDescID id )
	{
	}
}
