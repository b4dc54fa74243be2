/*
 * Floating attack-result text. SetDamageTxt sets the text, colour, start scale, move type and
 * optional icon. Show parents the text under BattleGUI and gives it a small initial scale. Each
 * Update moves it part of the way along its type's vector, shrinks it toward a final scale, and
 * destroys it after _dispTime.
 */
using UnityEngine;

public class TxtDamage : MonoBehaviour
{
	public enum eMoveType
	{
		Normal,		//!<	通常
		Weak,		//!<	内部で小さく
		Protect,	//!<	壁に激突して終了
		Jump,		//!<	下に登場位置を下げて下から登場するように
		NoMove,		//!<	上下に移動しない
	}

	public enum eIconType
	{
		None,
		Fire,
		Ice,
	}

	public UILabel	_damageTxt;		//!<	ダメージ表示用テキスト
	public UISprite _iconSprite;	//!<	百倍時のアイコン表示用

	public float	_dispTime;		//!<	画面上にいる時間

	private Transform	_myTrans;		//!<	自身のトランスフォーム

	private float	_textY;				//!<	テキストY座標の変位
	private float	_counter;			//!<	時間計測用カウンタ

	private float	_scale;				//!<	スケール
	private eMoveType	_moveType;		//!<	移動タイプ


	/// <summary>
	/// アウェイク
	/// </summary>
	void Awake()
	{
	}


	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		// move_vec starts as the zero vector; NoMove has no case, so it stays zero and the text
		// does not move.
		Vector3 move_vec = new Vector3();
		switch( _moveType )
		{
			case eMoveType.Normal:		move_vec = Config.TXT_DAMAGE_NORMAL_MOVE;		break;
			case eMoveType.Weak:		move_vec = Config.TXT_DAMAGE_WEAK_MOVE;			break;
			case eMoveType.Protect:		move_vec = Config.TXT_DAMAGE_PROTECT_MOVE;		break;
			case eMoveType.Jump:		move_vec = Config.TXT_DAMAGE_JUMP_MOVE;			break;
		}

		// Both lerps use t = _counter / _dispTime. For example, with _dispTime 1 and 0.25 s gone,
		// x and y are a quarter of move_vec, measured from local (0, 0).
		Vector3 localpos = _myTrans.localPosition;
		localpos.x = Mathf.Lerp( 0.0f, move_vec.x,		_counter / _dispTime );
		localpos.y = Mathf.Lerp( 0.0f, move_vec.y,		_counter / _dispTime );
		localpos.z = 0;
		_myTrans.localPosition = localpos;

		// スケールを徐々に縮小
		Vector3 size = Vector3.Lerp( UnityUtility.LocalScale( _myTrans.parent.lossyScale, Vector3.one * _scale), Config.TXT_DAMAGE_FINAL_SCALE, _counter / _dispTime );
		_myTrans.localScale = size;

		// カウンタ加算
		_counter += Time.deltaTime;

		// 一定時間が経過したら、削除
		if ( _counter > _dispTime )
		{
			Destroy( gameObject );
		}
	}


	/// <summary>
	/// 攻撃結果を表示
	/// </summary>
	/// <param name="val">表示する結果</param>
	public void SetDamageTxt( string val, Color col, float scale, eMoveType type, eIconType icon )
	{
		_damageTxt.text   = val;
		_damageTxt.color  = col;
		_scale			  = scale;
		_moveType		  = type;

		// 指定があれば適応
		switch ( icon )
		{
			// None falls to default and leaves _iconSprite as the prefab set it.
			case eIconType.Fire:
				_iconSprite.enabled = true;
				_iconSprite.spriteName = "skill_00_1";
				break;

			case eIconType.Ice:
				_iconSprite.enabled = true;
				_iconSprite.spriteName = "skill_01_0";
				break;

			default:
				break;
		}
	}


	/// <summary>
	/// ポジションとテキストを設定
	/// </summary>
	public void Show( Vector3 pos )
	{
		// 位置を設定
		_myTrans = transform;
		// Show must run before the first Update, because only Show assigns _myTrans, and
		// GameObject.Find only finds active objects.
		_myTrans.parent   = GameObject.Find( Config.UI_NAME_ROOT + "/BattleGUI" ).transform;

		transform.position   = pos;
		transform.localScale = UnityUtility.LocalScale( _myTrans.parent.lossyScale, new Vector3(0.1f, 0.1f, 0.1f) );
	}
}
