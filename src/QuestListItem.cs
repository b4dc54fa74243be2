/*
 * Declares a quest list entry with inspector widgets for a base sprite, icon, episode number,
 * title, difficulty, AP value, clear icons, item and bonus sprites, a new marker and time-left
 * labels. Private state holds the quest digest, icon names with AtlasType values, clear-effect
 * objects and flags, and a ClearEffectState with a counter. Awake is the only member with a
 * statement: it caches the component's Transform.
 */
using System.Collections.Generic;
using UnityEngine;


public class QuestListItem : MonoBehaviour
{
	/// <summary>
	/// Map is 0, Item 1 and Card 2, so Max is 3; _compIconAtlas stores values of this type.
	/// </summary>
	private enum AtlasType {
		Map,
		Item,
		Card,

		Max,
	};

	/// <summary>
	/// Waiting is 0, so a new _effectState starts in Waiting; Max is 2.
	/// </summary>
	private enum ClearEffectState {
		Waiting,
		Playing,

		Max,
	}


	public UISprite	_baseSprite;			// ウィンドウの底面（有効・無効で切り替える）
	public UITexture	_IconTex;

	public UILabel	_episodeNum;
	public UILabel	_titleTxt;

	// 難易度表示
	public UILabel	_difficulty;
	public GameObject	_difficult_icon;

	public UILabel	_apVal;

	public UISprite[]	_clearIcon;
	public UITexture[]	_clearIconTex;
	public GameObject	_nullClearEffect;

	public UISprite	_itemIcon;
	public UISprite	_bonusLogo;

	public UISprite	_newIcon;

	public UIAtlas	_mapAtlas;
	public UIAtlas	_itemAtlas;

	public GameObject	_nullTimeInfo;
	public UILabel[]	_txtTimeLeft;



	private Transform		_myTrans;
	private MapTextureManager	_mapTexManager;
	private GameObject		_parentObj;

	private QuestDigest	_questDigest;

	private string	_questIconName;
	private string[]	_compIconName;
	private AtlasType[]	_compIconAtlas;

	/// <summary>
	/// _objClearEffect and _effectFlg are separate private collections that start null.
	/// </summary>
	private List<GameObject>	_objClearEffect;
	private bool[]	_effectFlg;

	private bool	_cleared;
	private bool	_isPlayable;

	private readonly float	_borderTop;
	private readonly float	_borderBtm;

	private ClearEffectState	_effectState;
	private float	_counter;

	private bool	_setIcons;

	private NGUIColorInheritance	_inheritColor;

	private readonly string	_stepFill;
	private readonly string	_stepEmpty;
	private readonly string	_unknownBox;

	private readonly float	_disabledAlpha;


	// Use this for initialization
	private void Awake () {
	//=============================
	// コンポーネントを取得
	//=============================

	// 各座標を取得
		_myTrans = transform;
	}

	// Update is called once per frame
	private void Update ()
	{
	}


	public void InitQuestItem(MapTextureManager texManager, GameObject parent, QuestDigest data)
	{
	}

	public void DestroyItem()
	{
	}


	public void SetQuestIcon()
	{
	}



	public void BringIn()
	{
	}


	public void Dismiss()
	{
	}


	//	宝箱の種類でアイコン変更
	private void SetTreasureBoxType(TreasureBoxType boxType, TreasureType rarityType, bool isClosed)
	{
	}

	// 座標はbase相対
	private void UpdateCollider()
	{
	}

	private void Execute()
	{
	}

}
