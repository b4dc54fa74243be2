/// <summary>
/// Both methods return the array they are given, unchanged and as the same reference.
/// </summary>
public class GZip
{
	public static byte[] Compress(byte[] unCompressedData)
	{
		return unCompressedData;
	}
	
	public static byte[] Decompress(byte[] compressedData)
	{
		return compressedData;
	}
}
