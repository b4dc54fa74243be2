// 共通の表示文字列.
public static class CommonStrings
{
	//報酬付与エラー
	public const string SV_ERR_REWARD = "報酬を受け取れませんでした。\nしばらくしてから再度お試しください。";
	//報酬付与完了
	public const string SV_REWARD_RECEIVED = "報酬を受け取りました。";
}
