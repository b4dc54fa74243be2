/// <summary>
/// Tip entry with raid and cover flags, eneset, town and area int arrays, and text.
/// </summary>
public struct sTipsInfo
{
	public bool raid;

	public bool cover;

	public int[] eneset;

	public int[] town;

	public int[] area;

	public string text;
}
