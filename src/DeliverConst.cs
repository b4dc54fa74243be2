// 配信サーバとの取り決め
public static class DeliverConst
{
	public static class BitFlag
	{
		// 応答に含める結果
		public enum USER_RESULT
		{
			/// <summary>
			/// Value 1, the lowest bit in the flags.
			/// </summary>
			USER = 1,
		}
	}
}
