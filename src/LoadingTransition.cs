/*
 * A persistent overlay with a full-screen fader, loading, connecting and touch-prompt icons, and
 * an input-blocking panel. ShowTransition takes a duration from the transition type and starts a
 * fade-in; Update raises the fader alpha, calls the stored action once the screen is fully
 * covered, then fades back to transparent. Both ShowConnecting and EnableInput switch the same
 * _nullPanel, so whichever runs last decides whether input is blocked.
 */
using UnityEngine;
using System;

public class LoadingTransition : MonoBehaviour
{
	public UISprite			_fader;						//フェード用
	public GameObject		_loadingIcon;				//ロード中アイコン
	public GameObject		_connectingIcon;			//通信中アイコン

	public GameObject		_touchPleaseIcon;			//タッチしてください

	public Collider			_touchBlock;				//タッチブロック
	public GameObject		_nullPanel;					//嘘パネル

	public Material[]		_sysFont;					//システムフォント
	
	/// <summary>
	/// Max means idle; Awake starts there and the fade-out returns to it.
	/// </summary>
	private TransitionState _transitionState;
	
	private TransitionType	_transitionType;
	private Action _transitionAction;	//トランジション終了後のコールバック
	private float _counter;
	private float _counterMax;
	
	private bool _isConnecting;			//通信中に実行
	private bool _isConnectBlock;		//通信中タッチブロック

	////////////////////////
	//デバッグ用オブジェクト//
	////////////////////////
	private GameObject _debugObj;

	public enum TransitionState : int
	{
		FadeIn = 0,				//フェードイン
		WaitTransition,			//トランジション待機
		FadeOut,				//フェードアウト
		
		Max
	}

	void Awake()
	{
		DontDestroyOnLoad( gameObject );

		_fader.depth					= CommonDefine.SYS_FADER_DEPTH;
		_loadingIcon.SetActive( false );
		_connectingIcon.SetActive( false );
		_touchPleaseIcon.SetActive( false );

		_touchBlock.enabled = false;
		_nullPanel.SetActive( false );
		
		_transitionState = TransitionState.Max;

		//デバッグ用オブジェクト取得
		_debugObj = GameObject.Find( "UI_Debug" );
	}

	void Update ()
	{
		switch( _transitionState )
		{
		case TransitionState.Max:
			break;
		
		//---------
		//フェードイン
		//---------
		case TransitionState.FadeIn:
			// Counted with LoadTime.DeltaTime rather than Time.deltaTime.
			_counter += LoadTime.DeltaTime;

			if( _counter < _counterMax )
			{
				// Linear rise: with _counterMax 0.5, alpha is 0.5 at 0.25 s.
				_fader.alpha = ( 1.0f / _counterMax ) * _counter;
			}else{

				// WaitTransition holds only during the synchronous call below; the action must be
				// non-null or the call throws NullReferenceException.
				_transitionState = TransitionState.WaitTransition;
				_fader.alpha = 1.0f;
				
				//トランジション
				_transitionAction();
				
				_counter = 0.0f;
				_transitionState = TransitionState.FadeOut;
			}
			break;
		
		//--------
		//トランジション待機中
		//--------
		case TransitionState.WaitTransition:
			break;
			
		//--------
		//フェードアウト
		//--------
		case TransitionState.FadeOut:
			_counter += LoadTime.DeltaTime;

			if( _counter < _counterMax )
			{
				// Mirror of the fade-in: alpha is 1 minus the elapsed fraction.
				_fader.alpha = 1.0f - ( 1.0f / _counterMax ) * _counter;
			}else{
				_transitionState = TransitionState.Max;
				_fader.alpha = 0.0f;
				
			}
			break;
		}
	}
	
	//ローディングアイコン制御
	public void ShowLoading( bool show )
	{
		_loadingIcon.SetActive( show );
	}
	
	//接続中アイコン制御
	public void ShowConnecting(  bool show, bool connectBlock )
	{
		_isConnecting = show;

		_connectingIcon.SetActive( show );
		_isConnectBlock = connectBlock;
		// Blocks touches only when connecting and blocking are both requested.
		_nullPanel.SetActive( show && _isConnectBlock );
	}
	
	public void ShowTouchPlease( bool show )
	{
		_touchPleaseIcon.SetActive( show );
	}
	
	//トランジション開始
	public void ShowTransition( TransitionType type, Action act )
	{
		_transitionType = type;
		_transitionAction = act;
		
		// Restarts the timer, so a call during a running transition starts over from fade-in.
		_counter = 0.0f;
		// Forced and Quick share the quick duration; any other type keeps _counterMax from the
		// previous transition.
		switch( _transitionType )
		{
		case TransitionType.Normal:
			_counterMax = CommonDefine.TRANSITION_TIME_NORMAL;
			break;
		case TransitionType.Forced:
			_counterMax = CommonDefine.TRANSITION_TIME_QUICK;
			break;
		case TransitionType.Quick:
			_counterMax = CommonDefine.TRANSITION_TIME_QUICK;
			break;
		}
		
		//フェードイン
		_transitionState = TransitionState.FadeIn;
	}
	
	//入力ブロック
	public void EnableInput( bool enable )
	{
		// An active null panel blocks input, hence the inversion.
		_nullPanel.SetActive( !enable );
	}
	
	//デバッグラベル消去
	public void HideDebugLabels( bool hide )
	{
	}
}
