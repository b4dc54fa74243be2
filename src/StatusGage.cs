//---------------------------------------------------------------------------
//
//ステータス周りのゲージ,文字とかをめったやたらな作りにしてるやつ
//
//2013.09.09
// SPスキルゲージ描画に適応
//
//---------------------------------------------------------------------------

using UnityEngine;
using System.Collections;

public class StatusGage : MonoBehaviour
{
	private enum eDisplayType
	{
		Life,
		Experience,
	}

	private eDisplayType _displayType;
	private enum eJemDispType
	{
		None,
		Enable,
	}
	private eJemDispType _jemDispType;
	private float		 _jemCounter;
	private float		 _jemDefScale;

	// アニメーションさせるゲージ
	public Transform	_objGageBase;		//!<	本体
	public Transform	_nullGageDamage;	//!<	被弾で減った時のゲージ
	public Transform	_nullGageHP;		//!<	HPを示すゲージ

	// スプライト
	public UISprite		_sprFrame;			//!<	本体の枠部分のスプライト
	public UISprite		_sprJemFrame;		//!<	ジェム部分の枠のスプライト
	public UISprite		_sprJem;			//!<	ジェムのスプライト
	public UISprite		_sprHP;				//!<	本体のスプライト
	public UISprite		_sprGuest;			//!<	ゲスト用スプライト表示用

	public GameObject	_nullJem;			//!<	ジェムの挿入ポジション
	public GameObject	_nullNoSkill;		//!<	スキル無し時に表示するゲーム

	public int		_maxHPVal;		//!<	test gage sample

	private Transform	_myTrans;		//!<	自身のトランスフォーム

	private int			_currentHP;		//!<	現在のHP（HP減少アニメ時は、最終値を格納。恐らく）

	private float  		_currentDamage;		//!<	現在のダメージ表示位置

	private float		_animHPCounter;			//!<	アニメーション用カウンタ
	private float		_gageAnimSpeed;			//!<	ゲージ

	private bool		_animateGage;			//!<	アニメーション開始フラグ

	private float		_currentExpRate;		//!<	現在の経験値
	private float		_targetExpRate;			//!<	目標値（必要経験値）

	private int		_currentLevel;		//!<	現在のレベル


	private readonly float	_defaultTxtPosZ = -20f;		//!<	文字を表示するときのデフォルトのオフセット
	private float			_txtPosZ	 = 0;			//!<	文字を表示するときのオフセット
	private float			_gaugeScale	 = 1.0f;		//!<	スケール補正値
	private readonly int	_depthPlayer = 0;			//!<	デプス調整用　プレイヤー
	private readonly float	_depthYScale = 32.0f;		//!<	デプス調整用　Y座標に対する係数
	private readonly int	_depthDiff = 16;			//!<	デプス調整用　ゲージと文字などの間の差
	private readonly int	_depthMessage = 70;			//!<	デプス調整用　ステータスメッセージ部分


	private System.Collections.Queue  _damageQueue;
	private System.Collections.Queue  _statusQueue;

	private float _counter;
	private float _counterStat;

	// スプライト名を保持
	private string[]	_frameName;
	private string[]	_jemFrameName;
	private string		_jemNameEnable;
	private string		_jemNameFlash;

	private eCharaType	_widgetType;	//!<	チャラタイプ
	private UIWidget[]	_widgetList;	//!<	管理対象のウィジェット
	private int[]		_widgetDepth;	//!<	管理対象のウィジェットのデプス（エネミー用）


	/// <summary>
	/// アウェイク
	/// </summary>
	void Awake()
	{
	}


	void Start()
	{
	}



	/// <summary>
	/// 解放
	/// </summary>
	void OnDestroy()
	{
		ResourceUtility.Free( gameObject );
	}


	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		// 表示タイプ
		switch( _displayType )
		{
			case eDisplayType.Life:			UpdateLife();			break;
			case eDisplayType.Experience:	UpdateExperience();		break;
		}

		// ゲージのアニメーション
		AnimateHPGage();

		// ジェムやスキル関連
		switch( _jemDispType )
		{
		case eJemDispType.None:																				break;
		case eJemDispType.Enable:		if ( _jemCounter < 1 ) _jemCounter += ( 1 / 0.3f ) * Time.deltaTime;

										// スプライトの拡大、縮小
										Vector3 scale = Vector3.Lerp( Vector3.one * _jemDefScale, Vector3.one * ( _jemDefScale * 1.2f ), _jemCounter );
										Vector3 frameScale = Vector3.Lerp(							  Vector3.one, Vector3.one * 1.2f, _jemCounter );
										_nullJem.transform.localScale = scale;
										_sprFrame.transform.localScale = frameScale;
										// スプライトの色
										Color iconColor = _sprJem.color;
										Color frameColor = _sprFrame.color;
										iconColor.r = 1.0f;
										iconColor.g = 1.0f;
										iconColor.b = 1.0f;
										frameColor.r = 1.0f;
										frameColor.g = 1.0f;
										frameColor.b = 1.0f;
										_sprJem.color = iconColor;
										_sprFrame.color = frameColor;

										// ハットマークに切り替え
										if (_widgetType == eCharaType.ENEMY) _sprHP.spriteName = Config.GAGE_HAT_NAME;

										break;

		}
	}


	/// <summary>
	/// gageを更新なのだ
	/// </summary>
	private void UpdateLife()
	{

	}


	/// <summary>
	/// 経験値ゲージを更新
	/// </summary>
	private void UpdateExperience()
	{

	}


	/// <summary>
	/// チェインを更新
	/// </summary>
	private void UpdateChain()
	{

	}


	/// <summary>
	/// 初期化
	/// </summary>
	public void Initialize( int hp, Vector3 pos3d, Vector3 offset3d, float scale, eCharaType type, bool isHelper, bool isFriend )
	{
	}


	/// <summary>
	/// エネミーのみ更新する
	/// </summary>
	public void UpdatePosition( Vector3 pos3d, int index )
	{
	}

	/// <summary>
	/// プレイヤー、エネミーのHP表示を更新する
	/// </summary>
	/// <param name="hp">変化後の現在のHP</param>
	public void SetHPGage( int hp )
	{
	}

	/// <summary>
	/// SPジェム表示アニメーションを開始する
	/// </summary>
	/// <param name="type">値</param>
	public void SetSPJem( ELEMENT_TYPE type, bool isEnable, float time )
	{

	}

	/// <summary>
	/// 消音の2Dアイコン表示を設定する
	/// </summary>
	/// <param name="bSilent">消音表示をオンにするならtrue</param>
	public void SetSilent2D( bool bSilent )
	{
	}

	/// <summary>
	/// 経験値ゲージの表示を更新する
	/// </summary>
	public void SetExperience( float baseRate, float targetRate, string msg, bool maxLv )
	{

	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText( string txt, Color col)
	{
		SetResultText( txt, col, 1.0f );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText( string txt, Color col, float scale)
	{
		SetResultText( txt, col, scale, TxtDamage.eMoveType.Normal, TxtDamage.eIconType.None );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText( string txt, Color col, float scale, TxtDamage.eMoveType type, TxtDamage.eIconType icon )
	{
		SetResultText( txt, col, scale, type, icon, Config.PREFAB_TEXT_DAMAGE );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText_SystemFont( string txt, Color col)
	{
		SetResultText_SystemFont( txt, col, 1.0f );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText_SystemFont( string txt, Color col, float scale)
	{
		SetResultText_SystemFont( txt, col, scale, TxtDamage.eMoveType.Normal, TxtDamage.eIconType.None );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText_SystemFont( string txt, Color col, float scale, TxtDamage.eMoveType type, TxtDamage.eIconType icon )
	{
		SetResultText( txt, col, scale, type, icon, Config.PREFAB_TEXT_DAMAGE_SYSTEM_FONT );
	}


	/// <summary>
	/// ダメージを表示する
	/// </summary>
	/// <param name="txt">値</param>
	public void SetResultText( string txt, Color col, float scale, TxtDamage.eMoveType type, TxtDamage.eIconType icon, string prefab )
	{
	}


	/// <summary>
	/// ステータスを表示する
	/// </summary>
	/// <param name="type">表示タイプ</param>
	public void SetResultStatus( StatusMessage.eStatusType type, bool invalid = false )
	{

	}


	/// <summary>
	/// 表示切替
	/// </summary>
	/// <param name="active">表示有無</param>
	public void SetActive( bool active )
	{
	}


	private void SetParent( Transform parent )
	{
	}


	private void SetHPScale( float val )
	{
	}


	private void SetDamageScale( float val )
	{
	}


	private void SetExpScale( float val )
	{
	}


	private void AnimateHPGage()
	{
	}
}
