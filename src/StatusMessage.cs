//===========================================================
//
// ステータスメッセージ
//
//===========================================================
using UnityEngine;

public class StatusMessage : MonoBehaviour
{
	public enum eStatusType
	{
		Critical,		// クリティカル
		Counter,		// カウンター

		Miss,			// 回避(攻撃が外れた)

		AttackUp,		// 攻撃アップ
		GuardUp,		// 防御アップ
		RegistUp,		// 精神アップ

		WeaponUp,		// 武器（攻防)アップ

		Poison,			// 毒
		Blind,			// 暗闇
		Bone,			// 骨
		Slow,			// 鈍足
		Freeze,			// 凍結

		Down,			// ダウン
		Silent,			// 消音

		Curse,			// 呪怨 怨念

		Crackup,		// 巨大化解除
	};

	// スプライトやテキストのインスタンス
	public UISprite		_baseSprite;		//!<	下地
	public UILabel		_baseText;			//!<	文字
	public UISprite		_iconSprite;		//!<	アイコン

	private Transform	_myTrans;			//!<	自身のトランスフォーム


	private Animation	_myAnim;			//!<	アニメーションコンポーネント

	private bool		_invalid;			//!<	効果が無効

	void Awake()
	{
		_myAnim = GetComponent<Animation>();
	}


	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		// アニメーションが終了したら削除
		if ( !_myAnim.isPlaying )
		{
			// レイヤを解除して移動
			Transform parent = GameObject.Find( Config.UI_NAME_CAMERA_FRONT ).transform;
			_myTrans.parent = parent;

			// レイヤを戻す
			int childNum = parent.GetChildCount();
			for ( int idx = 0; idx < childNum; idx++ )
			{
				_myTrans.parent.GetChild( idx ).gameObject.layer = _myTrans.parent.gameObject.layer;
			}

			// 削除
			Destroy( transform.gameObject );
		}
	}


	/// <summary>
	/// ステータスを表示
	/// </summary>
	public void SetStatus( eStatusType type, bool invalid )
	{
	}


	/// <summary>
	/// ポジションとテキストを設定
	/// </summary>
	public void Show(Vector3 pos )
	{
		_myTrans = transform;

		// 位置を設定
		transform.localPosition = pos;
	}
}
