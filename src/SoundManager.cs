/*
 * Plays UI sounds and voices loaded from Resources, caching each loaded clip by its path. It also
 * applies the volume settings held in AudioSetting. The BGM player is found in the scene when
 * first needed, and the voice AudioSource is created on first use on an object kept across scene
 * loads. Volumes are read at play time, so a change affects the next sound played.
 */
using UnityEngine;
using System.Collections.Generic;

// The game's static sound front: the settings by AUDIO_TYPE, the BgmPlayer in use, UI sounds and voices.
public static class SoundManager
{
	public enum AUDIO_TYPE
	{
		BGM,
		SE,
		Voice
	}

	public static float[] AudioSetting = { 1f, 1f, 1f };	// 0～1 (AUDIO_TYPE順)

	private static Dictionary<string, AudioClip> _loadedClips = new Dictionary<string, AudioClip>();
	private static BgmPlayer _bgmPlayer;
	private static AudioSource _voice;

	// 使用中のBgmPlayer (シーンをまたいで残る)
	public static BgmPlayer Bgm
	{
		get
		{
			// The search runs again whenever the cached reference is null, which includes after
			// the found object has been destroyed.
			if( _bgmPlayer == null ) _bgmPlayer = Object.FindObjectOfType<BgmPlayer>();
			return _bgmPlayer;
		}
	}

	private static AudioSource Voice
	{
		get
		{
			if( _voice == null )
			{
				GameObject go = new GameObject( "SoundManager" );
				Object.DontDestroyOnLoad( go );
				_voice = go.AddComponent<AudioSource>();
			}
			return _voice;
		}
	}

	public static void BgmVolumeChange()
	{
		BgmPlayer bgm = Bgm;
		if( bgm == null ) return;
		// Settings run from 0 to 1 and are scaled by 100 here, so 0.8 is passed as 80.
		bgm.SetUserBGMVolume( AudioSetting[(int)AUDIO_TYPE.BGM] * 100f );
		bgm.SetVolume( bgm.Volume );
	}

	public static void PlayOneShotUISE( int n )
	{
		AudioClip clip = LoadClip( string.Format( ResourceName.UISE_PATH, n ) );
		if( clip != null ) NGUITools.PlaySound( clip, SOUND.SE_Volume, 1f );
	}

	public static void PlayVoice( int id, float delay )
	{
		AudioClip clip = LoadClip( string.Format( ResourceName.VOICE_PATH, id ) );
		if( clip == null ) return;
		AudioSource src = Voice;
		src.clip = clip;
		src.volume = AudioSetting[(int)AUDIO_TYPE.Voice];
		src.PlayDelayed( delay );
	}

	public static void StopVoice()
	{
		if( _voice != null ) _voice.Stop();
	}

	public static void clearLoadedSoundData()
	{
		_loadedClips.Clear();
	}

	private static AudioClip LoadClip( string path )
	{
		AudioClip clip;
		// A cached entry whose clip has since become null is loaded again, and failed loads are
		// not cached.
		if( !_loadedClips.TryGetValue( path, out clip ) || clip == null )
		{
			clip = Resources.Load( path ) as AudioClip;
			if( clip != null ) _loadedClips[path] = clip;
		}
		return clip;
	}
}
