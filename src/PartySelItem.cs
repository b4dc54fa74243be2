/*
 * Declares a party selection entry with inspector arrays of character icon textures, plate and job
 * sprites, and level and status labels, plus friend and helper info objects and party number
 * labels. Initialize receives a texture manager, a party index and a FriendInfo, whose first two
 * types match the private _texManager and _partyIdx fields.
 */
using UnityEngine;

public class PartySelItem : MonoBehaviour
{
	/// <summary>
	/// A const is fixed at compile time and cannot vary per instance or be set in the inspector;
	/// its value 7 does not depend on the lengths the scene gives the arrays below.
	/// </summary>
	private const int _iconNum = 7;

	// アタッチで設定
	public UITexture[]	_charaIcon;
	public UISprite[]	_charaPlate;
	public UISprite[]	_charaJob;
	public UILabel[]	_charaLevel;
	public UILabel[]	_charaStat;

	public GameObject	_friendInfo;
	public GameObject	_helperInfo;
	public UILabel[]	_txtPartyNo;


	private MapTextureManager	_texManager;
	/// <summary>
	/// _idList, _texBlank and _texEmpty are private and not serialized, so each starts null until
	/// code assigns it.
	/// </summary>
	private int[]	_idList;
	private Texture2D	_texBlank;
	private Texture2D	_texEmpty;
	private int	_partyIdx;

	private readonly string[]	_jobPanelTable;

	private readonly string[]	_jobIconTable;

	private readonly string	_jobPanelBlank;



	private void Awake()
	{
	}

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	private void OnDestroy()
	{
	}


	public void Initialize(MapTextureManager texManager, int partyIdx, FriendInfo helper)
	{
	}


	public void SetCharaIcon()
	{
	}
}
