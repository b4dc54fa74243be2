/// <summary>
/// Fields for one drama scene: tutorial and after-battle flags, quest ID, chapter, next sequence
/// and daDrama data.
/// </summary>
public struct DramaInfo
{
	public bool isTutorial;

	public int questID;

	public int chapter;

	public bool isBattleAfter;

	public string nextSequence;

	public daDrama dramaData;
}
