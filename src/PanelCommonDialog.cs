/*
 * Shows a message through SystemWindow's error window and hands the player's choice to a stored
 * callback. show activates the object and registers OnDecide, which passes the bool to whatever
 * callback setUIEvent or SetCallback last stored. HidePanel and unload both unregister OnDecide
 * from SystemWindow before they hide or destroy the object.
 */
using System;
using UnityEngine;

// 共通ダイアログ. メッセージはシステムウィンドウで表示し、プレイヤーの選択(OK:true/Cancel:false)をコールバックに渡します.
public class PanelCommonDialog : MonoBehaviour
{
	public enum EImageType
	{
		NONE,
		TRANSFER_INFO_ALERT,
	}

	public enum EWindowType
	{
		ONE,
		TWO,
	}

	private Action<bool> _callback;

	public PanelCommonDialog show( EImageType image, string message, string title, EWindowType type )
	{
		gameObject.SetActive( true );
		// EWindowType.TWO adds a Cancel label, while ONE passes null as the second label.
		SystemWindow.SetErrorWindow( OnDecide, MessageBox.Join( title, message ), "OK", type == EWindowType.TWO ? "Cancel" : null );
		return this;
	}

	public void setUIEvent( Action<bool> callback )
	{
		_callback = callback;
	}

	public void SetCallback( Action<bool> callback )
	{
		_callback = callback;
	}

	//表示中(または待機中)のウィンドウを閉じて隠す
	public void HidePanel()
	{
		SystemWindow.Close( OnDecide );
		gameObject.SetActive( false );
	}

	public void unload()
	{
		SystemWindow.Close( OnDecide );
		Destroy( gameObject );
	}

	private void OnDecide( bool ok )
	{
		if( _callback != null )
			_callback( ok );
	}
}
