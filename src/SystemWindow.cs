/*
 * Shows modal system error dialogs one at a time. SetErrorWindow instantiates the dialog prefab
 * under the panel manager or, while one is already showing, queues the request; the static _onShow
 * flag tracks which. ShowErrorWindow sizes the panel to the message, switches off colliders under
 * BaseUI_Modal and plays the panel tween forward. When the tween finishes played in reverse at its
 * end position, the window destroys itself, restores input, and CheckNextWindow shows the next
 * queued request or clears _onShow. The caller's callback gets true from Execute and false from
 * Cancel.
 */
using System;
using UnityEngine;
using System.Collections;

//====================
//システムエラーウィンドウ制御クラス
//====================
public class SystemWindow : MonoBehaviour
{
	//ウィンドウ情報格納クラス
	private class WindowElement
	{
		/// <summary>
		/// Invoked with true from Execute and false from Cancel.
		/// </summary>
		public Action<bool>	callback;
		public string	message;
		public string	okButton;
		public string	cancelButton;
		
		public WindowElement( Action<bool> _cb, string _msg, string _ok, string _cancel)
		{
			callback = _cb;
			message = _msg;
			okButton = _ok;
			cancelButton = _cancel;
		}
	}
	/// <summary>
	/// Static with _onShow, so the pending queue is shared by all window instances and outlives
	/// each of them; SetErrorWindow creates it on first use.
	/// </summary>
	private static Queue _windowList = null;
	
	public UITweener	_tweenPanel;
	public UISprite _base;
	public UILabel _message;
	public UILabel _okMsg;
	public UILabel _cancelMsg;
	public GameObject _nullButton;
	public Transform _nullItems;

	public UIButton _btnOK;
	public UIButton _btnCancel;
	//コールバック
	private Action<bool>	_callback;
	private bool _webHide;
	/// <summary>
	/// Reset for every window; Execute does nothing while it is true.
	/// </summary>
	private bool _decided;
	private bool _isPlayingTween;
	private static bool _onShow;
	
	void Awake()
	{
		_isPlayingTween = false;
		_tweenPanel.gameObject.SetActive(false);
	}
	void Update()
	{
		if( _isPlayingTween )
		{
			//レイキャストが外部までかぶらないようにする（モーダル化）
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if( Physics.Raycast(ray, 9999f) )
				ray = new Ray();
		}
	}
	
	void OnDestroy()
	{
	}
	
	
	//パネルサイズ変更
	private void setWindowSize( string message, bool withButton )
	{
		//ウィンドウのサイズ変更
		float ofsX = 100.0f;
		float ofsY = 50.0f;
		// The label's current size minus fixed margins of 100 and 50, used as lower bounds below.
		int width = _message.width - (int)ofsX;
		int minY = 90;
		int viewHeight = _message.height - (int)ofsY;
		
		_message.text = message;
		// Appends a missing trailing newline, so "Error" becomes "Error\n" and the measured height
		// counts one more line; an empty message is left as is, and a null one throws at
		// message.Length.
		if( message != "" && message.Substring(message.Length-1,1) != "\n" )
			_message.text+="\n";
		// Forces NGUI to lay the text out now so printedSize reflects the new message.
		_message.ProcessText();
		int height = _message.printedSize.y;

		//バランス取る為に仮で30px詰めてみる
		float shave = 30;
		height -= (int)shave;
		
		//ウィンドウ下のボタン領域調整
		GameObject bottom = _base.transform.parent.FindChild("BG_Bottom").gameObject;
		bottom.transform.FindChild("Bottom_Mask").gameObject.SetActive( withButton );
		_nullItems.gameObject.SetActive( !withButton );
		//ラベルサイズ調整
		_message.width =
			width < (int)(_base.transform.localScale.x + ofsX) ?(int)(_base.transform.localScale.x + ofsX) :width;
		_message.height =
			viewHeight < (int)(_message.transform.localPosition.y - minY) ? 
				(int)(_message.transform.localPosition.y - minY) :viewHeight;
		Debug.Log("height : " + height );
		//ウィンドウサイズ変更
		if(_base.transform.localScale.y - height < minY)
		{
			_base.transform.localScale = new Vector3( _base.transform.localScale.x, height+minY, 0f );
		}
	}

	//描画開始
	public static void SetErrorWindow( Action<bool>	callback,
		string message, string okButton, string cancelButton )
	{
		Debug.Log("SetErrorWindow");
		if( _windowList == null )
			_windowList = new Queue();
		WindowElement elem = new WindowElement( callback, message, okButton, cancelButton );
		// While a window is visible the request waits in the queue; CheckNextWindow shows it
		// later.
		if( _onShow )
		{
			Debug.Log("_onShow");
			_windowList.Enqueue( elem );
		}
		else
		{
			Debug.Log("Not _onShow");
			GameObject systemWindow = (GameObject)Resources.Load(CommonDefine.SYSTEM_WINDOW_PREFAB_PATH);
			GameObject SysWin = NGUITools.AddChild(
				AppMain.Instance.PanelManager.gameObject, systemWindow);
			SysWin.name = "SystemWindow";
			Debug.Log(SysWin);
			Debug.Log(SysWin.GetComponent<SystemWindow>());

			SysWin.GetComponent<SystemWindow>().ShowErrorWindow( elem );
			// Stays true until CheckNextWindow finds the queue empty.
			_onShow = true;
		}
	}
	
	//次表示ウィンドウがあったら表示
	public static void CheckNextWindow(SystemWindow org)
	{
		if(_windowList.Count > 0)
		{
			GameObject systemWindow = (GameObject)Resources.Load(CommonDefine.SYSTEM_WINDOW_PREFAB_PATH);
			GameObject SysWin = NGUITools.AddChild(
				AppMain.Instance.PanelManager.gameObject,systemWindow);
			SysWin.name = "SystemWindow";
			
			// The dequeued request opens in a fresh instance and _onShow stays true.
			SysWin.GetComponent<SystemWindow>().ShowErrorWindow((WindowElement)_windowList.Dequeue());
		}
		else
		{
			_onShow = false;
		}
	}
	//呼び出し元から閉じる(表示中なら閉じ、待機中なら取り除く)
	public static void Close( Action<bool> callback )
	{
		for( int i = _windowList == null ? 0 : _windowList.Count; i > 0; i-- )
		{
			WindowElement elem = (WindowElement)_windowList.Dequeue();
			if( elem.callback != callback )
				_windowList.Enqueue( elem );
		}
		foreach( SystemWindow win in AppMain.Instance.PanelManager.GetComponentsInChildren<SystemWindow>() )
		{
			if( win._callback == callback )
				win._tweenPanel.PlayReverse();
		}
	}
	void ShowErrorWindow( WindowElement elem )
	{
		_callback = elem.callback;
		// Captions default to OK and Cancel when the string table has no METHOD entry; captions
		// given by the caller override them further down.
		var data  = StringTable.DangerouslyGetRaw("METHOD", 0);
		if( data == null )
		{
			_okMsg.text     = "OK";
			_cancelMsg.text = "Cancel";
		}
		else
		{
			_okMsg.text     = data[ "METHOD_OK" ];
			_cancelMsg.text = data[ "METHOD_CANCEL" ]; 
		}
		// Whether an OK caption exists decides if the button area is shown.
		setWindowSize( elem.message, elem.okButton != null );
		// Runs TweenEventReceiver whenever the panel tween finishes, in either direction.
		_tweenPanel.AddOnFinished( TweenEventReceiver );
		
		_isPlayingTween = true;
		// Input under BaseUI_Modal stays off until a tween finish re-enables it.
		EnableInput( false );
		_tweenPanel.gameObject.SetActive( true );
		_tweenPanel.playDirection = AnimationOrTween.Direction.Forward;
		_tweenPanel.ResetToBeginning();
		_tweenPanel.PlayForward();
		_webHide = false;
		_decided = false;
		
		// No OK caption means no buttons: the base stops taking clicks and Execute runs after 3
		// seconds, calling back true or, if there is no callback, destroying the window, restoring
		// input and showing the next queued request.
		if( elem.okButton == null )
		{
			Debug.Log("elem.okButton == null");
			//-----------
			//ボタンを使用しない場合は
			//設定された時間経過後に消す
			//-----------
			_base.GetComponent<UIButton>().isEnabled = false;
			_base.GetComponent<BoxCollider>().enabled = false;
			Invoke("Execute", 3.0f);
		}
		else{
			//-----------
			//有効化ボタンを設置
			//-----------
			_base.GetComponent<UIButton>().isEnabled = true;
			_base.GetComponent<BoxCollider>().enabled = true;
			// okButton is non-null in this branch, so OK always shows; Cancel shows only with a
			// cancel caption.
			_btnOK.gameObject.SetActive(elem.okButton!=null);
			_btnCancel.gameObject.SetActive(elem.cancelButton!=null);
			
			if(elem.okButton!=null)
				_okMsg.text = elem.okButton;
			if(elem.cancelButton!=null)
				_cancelMsg.text = elem.cancelButton;
		}
	}
	void EnableInput(bool enable)
	{
		GameObject go= null;
		if (go == null)
			go = GameObject.Find("BaseUI_Modal");
		// Without BaseUI_Modal nothing changes; colliders on inactive children are not reached,
		// since GetComponentsInChildren is called without includeInactive.
		if(go != null)
		{
			Collider[] colls = go.GetComponentsInChildren<Collider>();
			foreach(Collider coll in colls)
			{
				coll.enabled = enable;
			}
		}
	}
	
	//---------------
	//外部から消された場合対応
	//---------------
	void Execute()
	{
		Debug.Log("Execute");
		if( !_decided )
		{
			if( _callback != null )
			{
				_webHide = true;
				_callback( true );
			}
			else
			{
				EnableInput( true );
				Destroy( gameObject );
				CheckNextWindow( this );
			}
		}

	}
	
	void Cancel()
	{
		Debug.Log("Cancel");
		// Reports false only; this method does not destroy the window.
		if (_callback != null)
		{
			_webHide = true;
			_callback( false );
		}
	}

	//TweenFinished
	void TweenEventReceiver()
	{
		_isPlayingTween = false;
		// Exact Vector3 comparison with the position tween's target; at that end only a reverse
		// play tears the window down, and a finish short of the target just re-enables input.
		if( _tweenPanel.GetComponent<TweenPosition>().value == _tweenPanel.GetComponent<TweenPosition>().to )
		{
			if ( _tweenPanel.playDirection == AnimationOrTween.Direction.Reverse )
			{
				_tweenPanel.gameObject.SetActive( false );
				EnableInput( true );
				NGUITools.Destroy( this.gameObject );
				// Static queue state lets the next window open while this one is being destroyed.
				CheckNextWindow(this);
			}
		}
		else
		{
			EnableInput( true );
		}
	}
}
