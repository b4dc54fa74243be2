/*
 * Unity component for one character entry in a list owned by a PanelCharacter. It keeps an icon
 * texture, an array of check-box sprites, a texture manager, the character ID and texture name,
 * and a selectable flag. Its Update switches the component off after a single frame.
 */
using UnityEngine;

public class CharaListItem : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public GameObject			_nullItemRoot;
	public UITexture			_charaIcon;
	public UISprite[]			_checkBox;
	
	
	/************************************************
	* private variables
	************************************************/
	private CardResourceManager	_texManager;
	private Transform			_myTrans;
	private UIButtonOffset		_buttonOffset;
	// 通知用
	private PanelCharacter		_listPanel;
	private int					_charaID;
	private string				_charaTexName;
	private bool				_selectable;
	
	
	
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
		// Setting enabled to false during the first Update stops Unity from calling Update again
		// until some code re-enables this component.
		this.enabled = false;
	}
	
	void OnDestroy()
	{
	}

	/************************************************
	* public methods
	************************************************/
	public void Initialize( PanelCharacter owner, CardResourceManager texManager )
	{
	}

	public void SetCharaInfo( int charaID, int questNum, int clearedNum )
	{
	}
	
	public void SetCharaIcon( bool show )
	{
	}

	public void EnableItem( bool enable )
	{
	}

	public void SetLocalPositionY( float posY )
	{
	}
	
	/************************************************
	* private methods
	************************************************/
	private void Select()
	{
	}
}
