/*
 * Unity component for a party screen. It holds the camera, a party card list panel, another card
 * list panel, tutorial, character-info and event-player roots, switch, map and party-select
 * buttons, side covers and a fade background. It tracks a DispState along with its previous value.
 * Update turns back from the other-card list to the party list when the two states show that
 * change, and OnDestroy writes save data.
 */
using UnityEngine;
using CardData;

public class SeqParty : MonoBehaviour {
	
	/************************************************
	* inspector
	************************************************/
	public	Camera					_camera;
	public	PanelPartyList			_panelPartyList;		// パーティカード一覧
	public	PanelCardList			_panelCardList;			// その他カード一覧
	public	SeqPartyTutorial		_partyTutorial;
	public	GameObject				_nullCharaInfo;			// キャラ情報表示
	public	GameObject				_nullEventPlayer;
	public	UIButton				_btnSwitch;				// リスト切り替え
	public	UISprite				_txtSwitch;				// リスト切り替えテキスト
	public	UIButton				_btnMap;				// マップへ戻る
	public	GameObject[]			_sideCover;				// 両端の隠し
	public	GameObject				_nullPartySelDrum;		// パーティ選択ドラム用
	public	GameObject				_fadeBG;				// フェード用
	public	UIButton				_btnSelectParty;
	public	UILabel[]				_curPartyType;
	
	/************************************************
	* private variables
	************************************************/
	private PartyManager				_partyManager;
	private CharaInfo					_charaInfo;
	private PanelDrama					_dramaPanel;

	enum DispState
	{
		CardList_Party,
		CardList_Other,
		CharaInfo,
		PlayingEvent,
		Wait,

		Max,
	};

	/// <summary>
	/// _state is the current display and _lastState the one before; Update compares the two.
	/// </summary>
	private DispState					_state;
	private DispState					_lastState;
	private DispState					_tmpState;
	private bool						_isCardListInitialized	= false;
	private int							_maxPartyCost;

	// PartySelect.
	private DrumRoll					_partySelectRoll;
	private int							_curPartyIdx;
	private int							_curOtherPartyIdx;
	private readonly string				_labelOther				= "他";
	private readonly string				_labelBack				= "戻る";
	private int							_completeHiResCount;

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
	
	// ダウンロード完了コールバック
	void DownloadCompleteHiRes()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Update and Switch leave both fields unchanged, so this calls Switch every frame until
		// other code changes _state or _lastState.
		if( _state == DispState.CardList_Party && _lastState == DispState.CardList_Other )
		{
			Switch();
		}
	}
	
	void OnDestroy()
	{
		// Save data is written whenever Unity destroys this component, such as when its scene
		// unloads.
		SaveDataManager.Save();
	}



	/************************************************
	* public methods
	************************************************/
	// キャラ情報表示切り替え
	public void ShowCardInfo( CardInfo card )
	{
	}
	
	public void ChangePartyMember()
	{
	}

	// パーティ合計コスト計算
	private void SetPartyCostInfo()
	{
	}
	
	// パーティ/その他キャラ一覧切り替え
	private void Switch()
	{
		// Only the two list states switch, passing playSE as false. In any other state the call
		// does nothing.
		if( _state == DispState.CardList_Party || _state == DispState.CardList_Other )
		{
			SwitchList(false);
		}
	}
	
	private void SwitchList( bool playSE )
	{
	}
	
	// 一覧切り替え用の両端部分隠し
	private void SetSideCover( bool set )
	{
	}



	/************************************************
	* event method
	************************************************/
	/************************************************
	* button event method
	************************************************/
	//-- ボタンfunc.
	// [戻る]ボタン.
	private void OnClickExit()
	{
	}
	
	// [マップ]ボタン.
	private void OnClickMap()
	{
	}
	
	// [合成]ボタン.
	private void OnClickCompose()
	{
	}

	// [出陣]ボタン.
	private void OnClickGo()
	{
	}

	void PlayQuestDrama( int questID )
	{
	}

	// パーティ選択ドラム.
	private void BringPartySelDrum()
	{
	}

	// [選択]ボタン.
	void SelectParty( DrumRollItem selectedItem )
	{
	}

	// パーティ選択ドラム.
	private void DismissPartySelDrum()
	{
	}

	// シーケンス終了処理.
	private void ExitSeqParty( string nextSeqName )
	{
	}
}
