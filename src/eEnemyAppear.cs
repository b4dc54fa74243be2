/// <summary>
/// Enemy appearance modes, from kApFixed at 0 through kApNewWaveBoss at 3.
/// </summary>
public enum eEnemyAppear
{
	kApFixed,
	kApWave,
	kApNewWave,
	kApNewWaveBoss
}
