// Volumes for sounds played outside SoundManager.
public static class SOUND
{
	public static float SE_Volume { get { return SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.SE]; } }
}
