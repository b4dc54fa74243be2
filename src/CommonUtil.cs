// 共通の小道具.
public static class CommonUtil
{
	//書式に引数を埋めた文字列を返す
	public static string Format( string format, params object[] args )
	{
		// Throws FormatException when the format refers to an argument that is not given.
		return string.Format( format, args );
	}
}
