/*
 * MonoBehaviour for a character detail view built from NGUI widgets for the card image, stats,
 * weapon, ability and quest text, plus a 3D character model. Each frame, Update spins the model
 * around its Y axis while rotation is enabled. Show(card) forwards to Show with no preloaded
 * texture, and closing the drama-select window hands control back to the side menu buttons. Fixed
 * name tables map small indexes to sprite names and short labels.
 */
using UnityEngine;
using PartyParameter;

public partial class CharaInfo : MonoBehaviour
{
	public UIViewport	_modelView;

	public GameObject	_panelInfo;
	public GameObject	_nullCharaCard;
	public GameObject	_nullCardPara;
	public UITexture		_cardTex;
	public UILabel		_labelAtk;
	public UILabel		_labelHP;
	public GameObject	_nullChara3d;
	public GameObject	_nullCharaData;
	public Collider		_colliderCharaIcon;

	public Transform	_nullCharaModel;
	public UILabel		_txtLv;
	public UILabel		_txtCost;
	public UISprite		_growthLv;

	// limit break parts
	public Transform	_nullLimitBreak;
	public Transform	_curLimitBreak;
	public Transform	_maxLimitBreak;

	public UILabel		_txtWeaponName;
	public UILabel		_txtWeaponType;
	public UILabel		_txtWeaponNameShadow;
	public UISprite		_weaponRank;
	public UILabel		_txtSpSkill;
	public UILabel		_txtManaNum;
	public UILabel		_txtSpSkillInfo;
	public UILabel		_txtProfile;
	public UILabel		_txtExtraInfo;
	public UILabel		_questName;		// 入手先クエスト名
	public UILabel		_questInfo;		// 入手先クエスト説明文

	public GameObject	_nullDramaSelect;
	public GameObject 	_nullCharaIcon;
	public UITexture[]	_questCharaIcon;
	public UIButton		_goQuestBtn;

	public UIDraggablePanel	_dragPanel;
	public UITable		_infoTable;
	
	public Transform[]	_nullDetail;
	public Transform[]	_detailBase;
	public Transform	_nullSpCardInfo;
	public Transform	_spCardInfoBase;
	public UILabel		_txtSpCardInfo;
	public UISprite		_manaIcon;

	public UISprite[]	_abilityIcon;
	public GameObject[]	_nullAbilityItem;

	public UISprite		_weaponAbilityIcon;
	public UILabel[]	_weaponAbilityName;

	public WeaponInfo	_weaponInfo;
	public CharaInfoSub	_subWindow;
	public GameObject[]	_menuButtons;
	public UISprite		_backBtnSprite;

	public UITexture		_hologram;
	
	private Camera		_cam2d;
	private PanelDramaSelect	_panelDramaSelect;
	private GameObject	_parentObj;
	private SideMenuType	_menuType;
	private UITweener[]	_cardTween;
	/// <summary>
	/// The model rotated by UpdateCharacterModelRotation; while it is null no rotation happens.
	/// </summary>
	private GameObject	_charaModel;
	private GameObject[]	_weaponModel;
	private UIButton	_btnPlayDrama;
	private AudioSource	_currentVoice;

	private CardInfo	_cardInfo;
	private string		_cardTexName;
	private string[]	_questIconName;
	private int			_rarity;
	private int			_playableQuestId; // ストーリーの場合はストーリーID 裏ストーリーは -ID(_playableQuestId < 0で判別)
	private string		_spSkillVoice;
	private string		_meetVoice;

	private bool		_isSpMotionPlaying;
	private bool		_zoomIn;
	private bool		_rotateCharacter;
	/// <summary>
	/// _rotAngle times _rotDirection gives degrees per second around Y, with _rotDirection setting
	/// the sign.
	/// </summary>
	private float		_rotAngle;
	private int			_rotDirection;

	private Texture2D	_dummyCardTex;
	private Texture2D	_loadedTexHiRes;
	
	private TweenColor	_tweenColorHolo;
	
	private bool		_isGoButtonActive;
	private SeqMap.MapType	_curMapType;
	private int			_curAreaID;
	private int			_curTownID;
	private long		_curComposeBase;
	
	/// <summary>
	/// _manaIconName, _weaponRankIconName, _growthTypeName and _weaponRankName each hold three
	/// entries, so any index into them must be 0 to 2; the rank icon and rank name tables share the
	/// same order.
	/// </summary>
	private readonly string[]	_manaIconName = new string[3] { "icon_ma_red.png__GUI__CharaInfo__CharaInfo_prefab", 
		"icon_ma_blue.png__GUI__CharaInfo__CharaInfo_prefab", "icon_ma_green.png__GUI__CharaInfo__CharaInfo_prefab" };
	private readonly string[]	_weaponRankIconName = new string[3] { "icon_rank_s.png__GUI__CharaInfo__CharaInfo_prefab", 
		"icon_rank_a.png__GUI__CharaInfo__CharaInfo_prefab", "icon_rank_b.png__GUI__CharaInfo__CharaInfo_prefab" };
	private readonly string[]	_growthTypeName = new string[3] { "DEF", "STM", "ATK" };
	private readonly string[]	_weaponRankName = new string[3] { "WS", "WA", "WB" };
	/// <summary>
	/// Six weapon type names, so an index must be 0 to 5.
	/// </summary>
	private readonly string[]	_weaponTypeName = new string[6] { "sword", "pole", "axe", "staff", "short", "launch" };
	
	/// <summary>
	/// Passed to Initialize; Max follows the real menu kinds as a count.
	/// </summary>
	public enum SideMenuType
	{
		Party,
		Compose,
		Reward,
		Scenario,
		Helper,
		Ability,
		Max
	}

	private enum ButtonType
	{
		PlayDrama,
		Compose,
		Back,
		Map,
		Max
	}
	
	private enum DetailType
	{
		Skill,
		Ability,
		NextQuest,
		Profile,
		ExtraInfo,
		Max
	}
	
	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	public void Destroy ()
	{
	}
	
	void OnEnable ()
	{
	}
		
	void OnDisable ()
	{
	}
	
	private void CharaInfo_OnFingerTap( int fingerIndex, Vector2 fingerPos )
	{
	}

	private void CharaInfo_OnFingerDown( int fingerIndex, Vector2 fingerPos )
	{
	}

	private void CharaInfo_OnFingerDragBegin( int fingerIndex, Vector2 fingerPos, Vector2 startPos )
	{
	}

	private void CharaInfo_OnFingerDragMove( int fingerIndex, Vector2 fingerPos, Vector2 delta )
	{
	}

	public void Initialize(Camera cam2d, GameObject parent, SideMenuType type)
	{
	}

	public void Show(CardInfo card)
	{
		// null tells the two-argument overload that no card texture is already loaded.
		Show(card, null);
	}
	
	public void Show(CardInfo card, Texture2D cardTex)
	{
	}

	public void Hide()
	{
	}
	
	public void Hide(bool hide)
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Running this every frame keeps the model turning with elapsed time.
		UpdateCharacterModelRotation();
	}

	// 回転中はキャラモデルを回す
	private void UpdateCharacterModelRotation()
	{
		// Nothing turns unless rotation is on and a model exists.
		if ( !_rotateCharacter || _charaModel == null ) return;
		// Scaling by Time.deltaTime makes the speed frame-rate independent: at 90 degrees per
		// second, direction -1 and a 0.02 s frame, the model turns -1.8 degrees.
		_charaModel.transform.Rotate( 0, _rotAngle * _rotDirection * Time.deltaTime, 0 );
	}
	
	private void PlayTweens(bool forward)
	{
	}
	
	// Coroutines should be killed when Init is called.
	private void StopCoroutines()
	{

	}
	
	private void SetCharaModel ()
	{
	}
	
	private void InitCharaInfo ()
	{

	}
	
	private void InitReinforceInfo ()
	{
	}

	private void ResetListPosition ()
	{
	}

	private void InitAbility(charaParameter chara, weaponParameter weapon)
	{
	}

	private void InitQuestInfo()
	{
	}
	
	private void SetNextQuestInfo(QuestDigest quest)
	{
	}

	private void SelectWeaponInfo()
	{
	}
	
	private void SelectAbility(GameObject obj)
	{
	}
	
	private void SetLayerRecursively (GameObject obj, int layer)
	{
	}
	
	private void SetDramaButtonState ()
	{
	}
	
	public void StopVoice()
	{
	}
	
	private void SelectGo()
	{
	}
	
	public void ResetStaticData()
	{
	}
	
	private void PlayVoice()
	{
		StopVoice();
	}
	
	private void Back()
	{
	}
	
	private void Map()
	{
	}
	
	private void PlayDrama()
	{
	}
	
	private void CloseDramaSelectWindow ()
	{
		// Hides the drama selection window, then reactivates every button in _menuButtons.
		_panelDramaSelect.Hide(true);
		foreach(GameObject objButton in _menuButtons)
			objButton.SetActive(true);
	}
	
	private void Compose()
	{
	}
	
	private void HoloTweenEnd()
	{
	}
}
