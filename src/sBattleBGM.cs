/// <summary>
/// Battle BGM entry: an ID plus intro and loop strings for main, boss and raid music.
/// </summary>
public struct sBattleBGM
{
	public int _bgmID;

	public string _mainIntro;

	public string _mainLoop;

	public string _bossIntro;

	public string _bossLoop;

	public string _raidIntro;

	public string _raidLoop;
}
