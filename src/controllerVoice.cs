// Stops the voice that SoundManager plays.
public static class controllerVoice
{
	public static void stop()
	{
		SoundManager.StopVoice();
	}
}
