/*
 * Unity component for one card shown in a reward sequence. It holds card, back and frame textures,
 * attack and HP labels, a New marker, the CardInfo and rarity. It tracks texture readiness and an
 * AnimState with a start time and counter. SeqReward calls DestroyCard on its current and next
 * cards. SetRarityEffect spawns a rarity effect for cards above rarity 1.
 */
using UnityEngine;
using CardData;

public class RewardedCard : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	private enum AnimState
	{
		In = 0,
		Out,
		Info,
		
		Max,
	}
	
	public UITexture				_charaCard;
	public UITexture				_cardBack;
	public UITexture[]				_cardFrame;
	public UILabel					_txtAtk;
	public UILabel					_txtHP;
	public GameObject				_newIcon;				// New表示のオブジェクト
	
	
	/************************************************
	* private variables
	************************************************/
	private Animation				_effectAnim;
	private Texture2D				_loadedTex;
	private string					_texName;
	private GameObject				_rarityEffect;
	
	private GachaResultParams.RareType
									_curRareType;
	private string					_curRareAnim;
	
	private CardInfo				_cardInfo;
	private int						_rarity;
	private bool					_playIntroDrama;

	/// <summary>
	/// Indexed by (int)_curRareType in SetRarityEffect, so every rare type reaching it must be 0 to
	/// 3. The first two entries share one animation name.
	/// </summary>
	private readonly string[]		_rarityAnimName =
	{
		"An_rarity",		// N
		"An_rarity",		// R
		"An_rarity_Sr",		// SR
		"An_rarity_Ssr",	// SSR
	};
	
	// カードの状態
	private bool					_isTextureReady;
	private AnimState				_animState;
	private float					_animStartTime;
	private float					_counter;
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	void OnDisable()
	{
	}
	
	/************************************************
	* public methods
	************************************************/
	public void InitCard( CardInfo cardInfo, GameObject nullRarityEffect, bool isNew, bool playIntro )
	{
	}
	
	public void DestroyCard()
	{
	}
	
	public void SetCardTexture()
	{
	}

	public void SetCardReady()
	{
	}
	
	public void BringCardIn()
	{
	}
	
	public void DismissCard( float waitTime )
	{
	}
	
	public void SkipEffect()
	{
	}
	
	public void EnableCard( bool enable )
	{
	}

	/************************************************
	* private methods
	************************************************/
	private void SetRarity( int rarity )
	{
	}
	
	private void PlaySE()
	{
	}
	
	/// <summary>
	/// Rarity 0 or 1 shows nothing. From 2 up, the animation name is looked up and an effect is
	/// created and played.
	/// </summary>
	private void SetRarityEffect()
	{
		// レアリティエフェクト表示
		if( _rarity > 1 )
		{
			GameObject effectObj = new GameObject();
			// エフェクトの生成・セット
			_curRareAnim    = _rarityAnimName[(int)_curRareType];
			// The new GameObject is passed by ref to the createRarityEffect extension, so the
			// callee may replace it. effectObj is not kept after this method returns.
			CardRarityEffect cardRarityEffect = this.gameObject.createRarityEffect(ref effectObj,_curRareType);
			cardRarityEffect.play();
		}
	}
	
	// 1つ目のウェポン進化
	public void SetFirstWeaponEvolveInfo()
	{
	}
	
	public void SetFirstWeaponReinforceInfo()
	{
	}
}
