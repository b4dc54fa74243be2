/*
 * Shows one character's details in a sliding panel: a center icon, four corner icons, a mana icon
 * and count, the skill name, and a skill button with an effect and a silence sprite. The selected
 * character is kept as a SelectInfo value. Separate fields time the panel's horizontal slide
 * (start X, end X, elapsed time, total time) and a change animation between two characters in an
 * eAnimDir direction. Loaded textures go into a cache list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelCharaInfo : MonoBehaviour
{
	public enum eAnimDir
	{
		kDIR_NONE,
		kDIR_RIGHT,
		kDIR_LEFT,
		kDIR_UP,
		kDIR_DOWN,
	}

	/// <summary>
	/// SelectInfo is a struct, so assigning it copies all five fields; calling Init on the
	/// _currentChara field changes that field in place.
	/// </summary>
	private struct SelectInfo
	{
		public CharaBehavior	_behavior;
		public int				_spSkillID;
		public int				_requiredManaNum;
		public string			_skillName;
		public ELEMENT_TYPE		_requiredMana;

		public void Init()
		{
		}
	}

	/// <summary>
	/// Groups an icon id, the UITexture to fill, and the texture loaded for it.
	/// </summary>
	private class SetCharacterIconOption
	{
		public int			_id;
		public UITexture	_texture;
		public Texture2D	_loadedTex;
	}

	public UITweener	_tween;
	public UITexture	_charaIcon;
	public UITexture	_charaIconTL;
	public UITexture	_charaIconTR;
	public UITexture	_charaIconBL;
	public UITexture	_charaIconBR;
	public UISprite		_manaIcon;
	public UILabel		_manaNumLabel;
	public UILabel		_skillName;
	public UIButton		_nullSkillButton;
	public UISprite		_skillBtnSprite;
	public GameObject	_skillBtnEffect;
	public GameObject	_SilentSprite;
	public float		_defWordNum;
	public float		_fontScale;

	private SelectInfo			_currentChara;
	private bool				_isPanelIn;
	private Transform			_charaInfoNode;
	private bool				_bCharaInfoAnim;
	private float				_fCharaInfo_StartX;
	private float				_fCharaInfo_EndX;
	private float				_fCharaInfo_PassTime;
	private float				_fCharaInfo_AllTime;
	private List<Texture2D>		_cacheTextureList;
	private PlayerManager		_playerManager;
	private InterfaceManager	_interfaceManager;
	private bool				_bChangeAnim;
	private bool				_bChangeAnimFirst;
	private bool				_bChangeAnimFinish;
	private float				_fChangeAnimPassTime;
	private float				_fChangeAnimAllTime;
	private eAnimDir			_kChangeAnimDir;

	private static readonly string[] _manaIconName;


	void Awake()
	{
	}


	void Start()
	{
	}


	void Update()
	{
	}


	void OnDestroy()
	{
	}


	public void BringPanelIn( CharaBehavior chara )
	{
	}


	public void DismissPanel()
	{
	}


	private void startCharaInfoIn()
	{
	}


	private void startCharaInfoOut()
	{
	}


	private void TweenEventReceiver()
	{
	}


	private void SetCharaInfo( CharaBehavior chara )
	{
	}


	public void setChangeAnimation( CharaBehavior now_chara, CharaBehavior next_chara, eAnimDir dir )
	{
	}
}
