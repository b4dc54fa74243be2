/*
 * Static helpers keep card lists across scenes. CreateNewCardList makes or empties the last and
 * current lists and makes the queue on first use. ClearNewCardList removes the list entries for
 * the last cards before clearing everything. The instance holds roots for the gacha effect, reward
 * card, rarity effect, character info, newcomer and get-list panels. It steps through SeqState and
 * keeps a current and a next RewardedCard, which DestoryCurrentCards destroys.
 */
using UnityEngine;
using System.Collections.Generic;
using CardData;

/// <summary>
/// 報酬カード獲得演出シーケンス
/// </summary>
public class SeqReward : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public	Camera							_camera;
	public 	GameObject						_nullGachaEffect;
	public	GameObject						_nullRewardCard;
	public	GameObject						_nullRarityEffect;
	public	GameObject						_nullCharaInfo;
	public	GameObject						_nullNewComer;
	public	GameObject						_nullGetList;
	public	GameObject						_nullRareInfo;
	public	GameObject						_nullCommonPanel;
	
	public	TweenColor						_fader;			// フェード用
	public	GameObject						_nullReward;	// 獲得後、カード一覧に入るまでの報酬表示
	public	TweenRotation					_shineEffect;	// エフェクト回転用
	//
	public	UIButton						_btnSkip;		// 報酬表示時スキップボタン
	public	GameObject						_btnCompose;	// 合成ボタン
	//
	public	GameObject[]					_sideCover;		// 両端の隠し
	
	/************************************************
	* private variables
	************************************************/
	public static bool					_isLottery = false;	// 合成示唆ガチャ用
	private static List<CardInfo>		_lastGetCardList;			// 前回クエストで入手したカード一覧
	private static List<CardInfo>		_currentGetCardList;		// 現在のクエストで入手したカード一覧
	/// <summary>
	/// CreateNewCardList creates the queue only when it is null and leaves any existing contents.
	/// ClearNewCardList empties it and sets it to null, so the next CreateNewCardList builds a
	/// fresh queue.
	/// </summary>
	private static Queue<List<CardInfo>>	_getCardListQueue;		// 入手カードのリストは一回ガチャがキューイングされています.
	
	private PanelGachaEffect			_gachaEffect;
	private CharaInfo					_panelCardInfo;
	private PanelNewCommer				_panelNewComer;
	private PanelGetCardList			_panelGetList;
	
	private int							_currentCardIndex;
	private RewardedCard				_curRewardCard;
	private RewardedCard				_nextRewardCard;
	
	private GameObject					_rareInfoPilica;
	private GameObject					_rareInfoYggd;

	private enum GachaEffectType
	{
		None = 0,		// 何も出ない
		Pilica = 1,		// ピリカ演出
		Yggd,			// 世恋河演出
		/// <summary>
		/// Both is 3, the same as Pilica | Yggd (1 | 2).
		/// </summary>
		Both,			// 両方
		
		Max,
	};
	private GachaEffectType				_gachaEffectType;

	private bool						_playVoice;

	private enum SeqState
	{
		GachaEffect = 0,
		SetRewardCard,
		Loading,
		RareInfo,
		CardIn,
		CardOut,
		NewCommerEvent,
		StartGetList,
		ViewGetList,
		ViewCharaInfo,
		FadeWait,
		SendToPresentBox,
		GoToComposoe,
		Done,
		/// <summary>
		/// Fourteen steps run from GachaEffect = 0 to Done = 13, so Max is 14.
		/// </summary>
		Max,
	}
	private SeqState 					_state;

	private string						_lastSeq;						// 直前のシーケンス

	// ボーナスガチャで獲得したカードはプレゼントボックスへ送る
	private bool						_sendToPresentBox;
	// 現在のガチャ状態を保存
	private bool						_showTouchScreen;
	private bool						_showComposeBtn;


	// カードリスト追加(リミテッドガチャ専用)
	public static void AddCardList( CardInfo info )
	{
	}

	public static void CreateNewCardList()
	{
		// Lists are created on first use and only cleared on later calls, so references to them
		// held elsewhere stay valid.
		if( _lastGetCardList == null )
		{
			_lastGetCardList = new List<CardInfo>();
		}
		else
		{
			_lastGetCardList.Clear();
		}
		
		if( _currentGetCardList == null )
		{
			_currentGetCardList = new List<CardInfo>();
		}
		else
		{
			_currentGetCardList.Clear();
		}

		if( null == _getCardListQueue )
		{
			_getCardListQueue = new Queue<List<CardInfo>>();
		}
	}
	
	public static void ClearNewCardList()
	{
		if( _lastGetCardList != null )
		{
			//-- コンポーネントを破棄してからClearする.
			{
				// The owner is the listItem of the first current card. It is null when the current
				// list is null or empty; then nothing is destroyed, but the lists are still
				// cleared.
				var owner = ( _currentGetCardList != null && _currentGetCardList.Count > 0 ) ? _currentGetCardList[0].listItem : null;
				if( null != owner )
				{// カードリストなし
					// This runs before the clears below, since finding the owner needs
					// _currentGetCardList[0]. Each last card's entry is removed through
					// destroyDifferList.
					foreach( var item in _lastGetCardList )
					{
						owner.destroyDifferList( item );
					}
				}
			}
			_lastGetCardList.Clear();
		}
		
		if( _currentGetCardList != null )
		{
			_currentGetCardList.Clear();
		}

		if( _getCardListQueue != null )
		{
			_getCardListQueue.Clear();
			// Setting the queue to null makes the next CreateNewCardList create a new one.
			_getCardListQueue = null;
		}
	}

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
	
	void PreloadCards()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void ShowToPresentBoxInfo( SeqState nextState )
	{
	}

	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}

	// レアカード獲得情報パネル
	private void CreateGetListPanel()
	{
	}
	
	private void SetCard()
	{
	}
	
	private void NextCard()
	{
	}
	
	private void DestoryCurrentCards()
	{
		// Unity's object test skips a card that is null or destroyed, so either card may be
		// missing. The fields still reference the cards afterwards.
		if( _curRewardCard )
		{
			_curRewardCard.DestroyCard();
		}
		if( _nextRewardCard )
		{
			_nextRewardCard.DestroyCard();
		}
	}
	
	// レアガチャ獲得カード情報表示
	private void SetRareGachaInfo()
	{
	}
	
	private void Reset()
	{
	}

	private void SetSideCover( bool set )
	{
	}
	
	private void SetCharaInfoPanel( CardInfo info )
	{
	}
	
	/************************************************
	* event methods
	************************************************/
	void Reward_OnFingerTap( int fingerIndex, Vector2 fingerPos )
	{
	}
	
	private void OnClickExit()
	{
	}
	
	private void ExitRewardSequence()
	{
	}
	
	private void OnTapCompose()
	{
	}
	
	private void PlayEffect()
	{
	}
	
	private void FadeEnd()
	{
	}
	
	private void Skip()
	{
	}
}
