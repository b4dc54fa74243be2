// Stops the music of the BgmPlayer that SoundManager uses, with or without a fade-out.
public static class controllerBGM
{
	public const float FADE_TIME = 1.0f;

	public static void stop( bool fade )
	{
		BgmPlayer bgm = SoundManager.Bgm;
		if( bgm == null ) return;
		if( fade ) bgm.FadeOut( FADE_TIME, true );
		else bgm.Stop();
	}
}
