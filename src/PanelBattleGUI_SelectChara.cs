/*
 * One pickable character entry: it holds the character, its texture and status gauge, and a
 * callback delegate that receives a CharaBehavior.
 */
using UnityEngine;

public class PanelBattleGUI_SelectChara : MonoBehaviour
{
	public delegate void lamda_callback_func( CharaBehavior select_chara );

	public lamda_callback_func	_lamdaCallback;
	public CharaBehavior		_selectChara;
	public UITexture			_uiTexture;
	public StatusGage			_statusGage;


	public void Select()
	{
	}


	public void setTexture( Texture2D tex )
	{
	}
}
