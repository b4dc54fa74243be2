// URLフィルタ(Furl)のラッパー. "LOCAL_TEST" の時は Furl が使われないので非アクティブです.
public static class FilterUrlWrapper
{
	//Furl の使用設定
	public static string Mode = "LOCAL_TEST";

	public static bool IsActive()
	{
		return Mode != "LOCAL_TEST";
	}
}
