/*
 * Battle screen constants: UI object names, damage text prefab paths, how far damage text moves
 * and how small it ends up, treasure icons and pickup timing, and the enemy gauge hat sprite name.
 */
using UnityEngine;

// バトル画面などの設定値.
public static class Config
{
	//UI のルートと最前面カメラのオブジェクト名
	public const string UI_NAME_ROOT = "UI Root";
	public const string UI_NAME_CAMERA_FRONT = "CameraFront";

	//ダメージ表示のプレハブ
	public const string PREFAB_TEXT_DAMAGE = "Prefabs/Battle/TxtDamage";
	public const string PREFAB_TEXT_DAMAGE_SYSTEM_FONT = "Prefabs/Battle/TxtDamageSystemFont";

	//ダメージ表示の移動量(表示時間の間に動く量)と最終スケール
	public static readonly Vector3 TXT_DAMAGE_NORMAL_MOVE = new Vector3( 0f, 60f, 0f );
	/// <summary>
	/// Weak and protect hits move less than the normal 60 units up, and protect text also drifts 30
	/// units left.
	/// </summary>
	public static readonly Vector3 TXT_DAMAGE_WEAK_MOVE = new Vector3( 0f, 20f, 0f );
	public static readonly Vector3 TXT_DAMAGE_PROTECT_MOVE = new Vector3( -30f, 10f, 0f );
	public static readonly Vector3 TXT_DAMAGE_JUMP_MOVE = new Vector3( 0f, 90f, 0f );
	/// <summary>
	/// Damage text ends at half size.
	/// </summary>
	public static readonly Vector3 TXT_DAMAGE_FINAL_SCALE = new Vector3( 0.5f, 0.5f, 0.5f );

	//宝箱アイコン(TreasureType 順)、取得時の移動時間と最終スケール
	public static readonly string[] TREASURE_ICON = new string[] { "icon_treasure_none", "icon_treasure_normal", "icon_treasure_silver", "icon_treasure_gold" };
	public const string TREASURE_DEFAULT_ICON = "icon_treasure_normal";
	public const float TREASURE_GET_TIME = 0.8f;
	/// <summary>
	/// Over the 0.8 s pickup, the treasure shrinks to 0.3 scale.
	/// </summary>
	public static readonly Vector3 TREASURE_FINAL_SCALE = new Vector3( 0.3f, 0.3f, 0.3f );

	//敵のゲージのハットマーク
	public const string GAGE_HAT_NAME = "gage_hat";
}
