/*
 * Flies a treasure icon to a target and then destroys it. SetIcon places the icon, picks its
 * sprite and hides it. While _moveIcon is false, Update counts down the wait from SetWaitTime,
 * then shows the icon, plays its Animation and starts the move. MoveTo sets _moveIcon directly, so
 * once it is called, Update runs only the move branch.
 */
using UnityEngine;

public class TreasureIcon : MonoBehaviour
{
	public UISprite	_iconSprite;		//!<	アイコンスプライト
	public Animation	_animation;		//!<	アニメーションコンポーネント

	private Transform	_myTrans;		//!<	自身のトランスフォーム

	private float		_moveTime;		//!<	移動中の時間
	private float		_moveTimeMax;	//!<	移動にかける時間
	private bool		_moveIcon;		//!<	移動中フラグ

	private float		_moveWaitTime;	//!<	移動開始までのウェイト
	private Vector3		_targetPos;		//!<	移動先の座標


	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		if ( !_moveIcon )
		{
			// 移動待ち
			_moveWaitTime -= Time.deltaTime;
			// The test is strictly below zero, so a wait of 0 still fires on the first frame that
			// has a positive deltaTime.
			if ( _moveWaitTime < 0.0 )
			{
				// 表示開始
				DrawableObject.SetActiveAll( gameObject, true );

				// ウェイトが０になったら、移動開始
				_moveIcon = true;
				GetComponent<Animation>().Play();
			}
		}
		else
		{
			// アイコン移動
			UpdateMoveAnimation();
		}
	}


	/// <summary>
	/// アイコンを表示
	/// </summary>
	public void SetIcon( Vector3 position, TreasureType type, bool isRaid )
	{
		_myTrans = transform;

		// 初期位置
		transform.position = position;

		// 宝箱の種類に応じて、アイコン設定
		_iconSprite.spriteName = isRaid? Config.TREASURE_ICON[(int)type] : Config.TREASURE_DEFAULT_ICON;

		// 最初は表示しないようにしておく
		DrawableObject.SetActiveAll( gameObject, false );
	}



	/// <summary>
	/// アイコン移動開始までのウェイトを設定
	/// </summary>
	public void SetWaitTime( float waittime )
	{
		_moveWaitTime = waittime;
	}


	/// <summary>
	/// アイコンの移動
	/// </summary>
	public void MoveTo( Vector3 targetPos2d )
	{
		// 移動方向を計算
		Vector3 direction = targetPos2d - Camera.main.ScreenToWorldPoint( Vector3.zero);

		_myTrans = transform;
		// normalized.magnitude is 1 for any nonzero direction and 0 for a zero one. So the flight
		// lasts Config.TREASURE_GET_TIME, or 0 when the target equals the world point of the
		// screen's bottom-left corner.
		_targetPos = targetPos2d;

		// 移動にかかる時間を計算
		_moveTimeMax = direction.normalized.magnitude * Config.TREASURE_GET_TIME;

		// アイコン移動開始
		_moveIcon	= true;
		_moveTime	= 0.0f;
	}


	/// <summary>
	/// アイコン移動
	/// </summary>
	private void UpdatePosition()
	{
		// Zeroes only the local z and keeps x and y.
		Vector3 localpos = _myTrans.localPosition;
		localpos.z = 0.0f;
		_myTrans.localPosition = localpos;
	}


	/// <summary>
	/// 移動中のアニメーション
	/// </summary>
	private void UpdateMoveAnimation()
	{
		// Each frame lerps from the current position, not from the start, so it covers a growing
		// share of what is left. For example, with _moveTimeMax 1 and 0.5 s gone, the icon jumps
		// halfway from where it is now. The rotation step, _moveTime times deltaTime, also grows
		// over time.
		if ( _myTrans == null ) return;

		// ターゲット座標
		Vector3 target = _targetPos;

		// 移動時間
		_moveTime += Time.deltaTime;

		// 移動中
		Vector3 position = Vector3.Lerp( _myTrans.position, target, _moveTime / _moveTimeMax );

		// 回転
		_myTrans.Rotate( 0, 0, _moveTime * Time.deltaTime );

		// サイズ
		Vector3 scale = Vector3.Lerp( UnityUtility.LocalScale( _myTrans.parent.lossyScale, Vector3.one ), Config.TREASURE_FINAL_SCALE, _moveTime / _moveTimeMax );

		// 座標設定
		transform.position   = position;
		transform.localScale = scale;

		// 移動終了
		if ( _moveTime > _moveTimeMax )
		{
			// 削除
			Destroy( gameObject );
		}
	}
}
