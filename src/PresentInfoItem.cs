/*
 * Unity component for one entry in a present list. It holds inspector-linked icons and title and
 * info labels, the PresentInfo it shows, a parent object, a CardResourceManager, a dummy icon
 * texture and a character texture name. Initialize supplies the parent, the texture manager and
 * the dummy icon, and SetPresentItem takes the PresentInfo. SeqPresent calls DestroyItem on each
 * entry when it clears its list.
 */
using UnityEngine;
using CardData;

public class PresentInfoItem : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public GameObject			_nullItem;
	public UITexture			_charaIcon;
	public GameObject			_nullItemIcon;
	public UISprite			_itemIcon;
	public UILabel				_presentTitle;
	public UILabel				_presentInfo;
	
	
	/************************************************
	* private variables
	************************************************/
	private PresentInfo							_info;
	private GameObject							_parentObj;
	private CardResourceManager					_texManager;
	private Texture2D							_dummyIcon;
	private string								_charaTexName;
	private float								_moveOffsetY;
	
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}

	void Update()
	{
	}

	/************************************************
	* public methods
	************************************************/
	public void Initialize( GameObject parent, CardResourceManager texManager, Texture2D dummyIcon )
	{
	}

	public void SetPresentItem( PresentInfo presentInfo )
	{
	}

	public void DestroyItem()
	{
	}
	
	/************************************************
	* event methods
	************************************************/
	public void OnClickReceive()
	{
	}
	
	/************************************************
	* private methods
	************************************************/
}
