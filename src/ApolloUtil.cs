using UnityEngine;
using System.Security.Cryptography;
using System.Collections.Generic;

#if UNITY_IPHONE
using ConnectUtility;
#elif UNITY_ANDROID
using los;
#endif

public class ApolloUtil
{
	static Dictionary<string, int> ErrorCode = new Dictionary<string, int>
	{
		{"DIED"			     , 0},//Died
		{"Stat_Illegal"		  ,-1},//Illegal.
		{"SV_CANDIDATE"		 ,-2},//更新候補
		{"OPEN_UNMATCH"		 ,-3},//申請期間が台紙の公開期間外
		{"SIZEUP_UNMATCH"	   ,-4},//サイズアップが適切でない
		{"COUNT_OVER"		   ,-5},//キャンペーンの適用可能回数がオーバー
		{"NOT_MATCH_QUANTITY"   ,-6},//数量異常
		{"REWARD_ERR"		   ,-7},//報酬付与サーバエラー
		{"USE_LIMIT_ERR"		,-8},//使用期限切れ
		{"usable_game"		  ,-9},//対象ゲームではない
		{"usable_item"		  ,-10},//対象アイテムではない
		{"isCollected"		  ,-11},//使用済み

		{"UNDER_MAINTENANCE"	,-21},//メンテナンス中
		{"SV_OP_ENDED"		  ,-22},//登録期間をすぎている
		{"SV_LICENSE"		   ,-23},//ライセンス認証エラー
		{"SV_LIMITED_SP"		,-24},//数量限定アイテムなくなった
	};
}
