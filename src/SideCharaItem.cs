/*
 * One row of the side character panel: icon, mana icon and label, HP gauge, name, level, job panel
 * and icon, and skill name. It also keeps references to its PanelSideCharacter parent and its
 * CharaBehavior.
 */
using UnityEngine;

public class SideCharaItem : MonoBehaviour
{
	public UITexture		_charaIcon;
	public UISprite			_manaIcon;
	public UILabel			_manaLabel;
	public UIFilledSprite	_hpGage;
	public UILabel			_charaName;
	public UILabel			_level;
	public UISprite			_jobPanel;
	public UISprite			_jobIcon;
	public UILabel			_skillName;

	private PanelSideCharacter	_panelSideChara;
	private CharaBehavior		_charaBehavior;
	private string				_charaIconName;
	private readonly string[]	_manaIconName;
	private readonly string[]	_jobPanelTable;
	private readonly string[]	_jobIconTable;


	void Awake()
	{
	}


	public void SetSideCharacter( PanelSideCharacter parent, CharaBehavior chara )
	{
	}


	private void OnClickSelect()
	{
	}
}
