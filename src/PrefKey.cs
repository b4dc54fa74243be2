// 保存データのキー
public static class PrefKey
{
	/// <summary>
	/// A key string spelled the same as the constant's own name.
	/// </summary>
	public const string NebulaCodeReson = "NebulaCodeReson";
}
