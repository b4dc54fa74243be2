/*
 * Shared constants for the system window prefab, the fader depth, transition times, file folders
 * and popup positions.
 */
using UnityEngine;

// ゲーム共通の定義.
public static class CommonDefine
{
	//システムウィンドウのプレハブ
	public const string SYSTEM_WINDOW_PREFAB_PATH = "UI/SystemWindow";
	//フェーダーの深度(最前面)
	public const int SYS_FADER_DEPTH = 1000;
	//トランジションの時間(秒)
	public const float TRANSITION_TIME_NORMAL = 0.5f;
	/// <summary>
	/// In seconds: 0.2 s for quick transitions against 0.5 s normally.
	/// </summary>
	public const float TRANSITION_TIME_QUICK = 0.2f;
	//配布ファイル置き場、差分等内訳情報置き場
	public const string DELIVER_FILES_DIRECTORY = "res/_files/";
	public const string SUMMARY_INFO_DIRECTORY = "res/_summary/";
	//ポップアップの表示位置と、画面外の退避位置
	public static readonly Vector3 POPUP_POSITION = new Vector3( 0f, 160f, 0f );
	/// <summary>
	/// The parking position, 640 units down on y.
	/// </summary>
	public static readonly Vector3 near_WAY = new Vector3( 0f, -640f, 0f );
}
