// アプリの定数.
public static class Constant
{
	//リリース番号(ストアの審査リリースバージョンと比べる)
	public const long RELEASE_VER = 100;
	//利用規約のページ
	public const string WEB_AGREE_SITE_URL = "https://www.example.com/agreement/";

	//表示用バージョン(リリース番号から x.y.z)
	public static string getVersion()
	{
		// Integer division splits the number into digits: 100 gives 1.0.0 and 123 gives 1.2.3,
		// while 1234 would give 12.3.4.
		return ( RELEASE_VER / 100 ) + "." + ( RELEASE_VER / 10 % 10 ) + "." + ( RELEASE_VER % 10 );
	}
}
