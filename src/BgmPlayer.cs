/*
 * Plays background music loaded from Resources through two AudioSources, one for the intro and one
 * for the main clip, which starts delayed by the intro's length. Public Play and PlayIntroLoop
 * both go through RequestAssetBundle, which loads clips synchronously and hands them to the
 * private Play. Volume is clamped to 0 to 1 and scaled by the user's BGM volume. Fades store a
 * per-second rate and a target that Update applies while in PlayWait, optionally stopping when
 * done. The object persists across scenes.
 */
using UnityEngine;

public class BgmPlayer : MonoBehaviour
{
	public string[] 		_soundNameList;
	public AudioSource 		audioMain;
	public AudioSource 		audioIntro;
	
	private eState		_currentState;
	private string 		_currentMainName;
	private string 		_currentIntroName;
	private float		_currentVolume;
	
	private float		_nextVolume;
	
	private float 		_fadeRate;
	private float 		_counter;
	private float		_volumeTo;

	private bool		_stop;
	private bool		_fadeIn;
	private bool		_fadeOut;

	/// <summary>
	/// Used with a factor of 0.01, so 100 is full volume; it stays 0 until SetUserBGMVolume is
	/// called, and SetVolume yields silence before then.
	/// </summary>
	private float _userBGMVolume;
	
	/// <summary>
	/// BGMのVolume計算に使用するUserのBGMVolumeをセットする
	/// </summary>
	public void SetUserBGMVolume( float vol ) { _userBGMVolume = vol; }
	public float Volume { get { return _currentVolume; } }
	
	/// <summary>
	/// マナーモードフラグ
	/// </summary>
	bool _mannerMode = false;
	
		
	/// <summary>
	/// Update acts only in PlayWait; Play and Load mark a finished fade-in or fade-out.
	/// </summary>
	private enum eState
	{
		Stop,
		Play,
		Load,
		LoadWait,
		PlayWait
	}

	void Awake()
	{
		DontDestroyOnLoad( gameObject );

		_currentState = eState.Stop;
		_currentMainName = "";
		_currentIntroName = "";
		_currentVolume = 0.5f;
		_nextVolume = 0.5f;

		_fadeRate = 0;
		_counter = 0;
	}
	
	public void Play( string fileName )
	{
		// Uses the last volume set, 0.5 right after Awake.
		Play( fileName, _currentVolume, true );
	}
	
	public void Play(string fileName, float volume, bool loop)
	{

		if ( audioMain.clip != null)
			Stop();
			
		_currentMainName  = fileName;
		_currentIntroName = "";

		Loop( loop );
		RequestAssetBundle("", fileName, volume );
	}
	
	public void PlayIntroLoop(string intro, string loop, float volume)
	{
		Loop(true);
		RequestAssetBundle(intro, loop, volume );
	}
	
	void Play(AudioClip introClip, AudioClip mainClip, float volume, bool loop)
	{
		// While a stopping fade is pending, new play requests are dropped.
		if ( _stop )
		{
			Debug.Log( "もう既に押してるって。" );
			return;
		}

		// With no intro, the main clip also goes on the intro source and looping is forced, so it
		// plays once there and audioMain starts looping it after one full length.
		if ( introClip != null )
			audioIntro.clip = introClip;	// イントロ付き
		else if( mainClip != null )
		{
			audioIntro.clip = mainClip;		// イントロなし
			loop = true;
		}
	
		if( mainClip != null )
			audioMain.clip = mainClip;

		audioMain.loop = loop;
		audioMain.Stop();
		SetVolume( volume );

		_currentState = eState.PlayWait;
		_stop = false;
		_fadeRate = 0;
		
		if ( audioIntro.clip != null && mainClip != null )
		{
			// イントロあり
			audioIntro.Play();
			// PlayDelayed takes seconds, so a 4.5 s intro starts the main clip 4.5 s later.
			audioMain.PlayDelayed( audioIntro.clip.length );
		}
		else
		{
			audioMain.Play();
		}

	}
	
	void RequestAssetBundle(string introName, string mainName, float volume)
	{
		// Empty names leave the stored names unchanged.
		if ( 0 < introName.Length)	_currentIntroName = introName;
		if ( 0 < mainName.Length)	_currentMainName  = mainName;
		SetVolume( volume );
		
		Debug.Log ( "Request BGM " + introName + ", " + mainName );
		
		// Synchronous loads; a missing resource gives null, which the null checks in Play handle.
		AudioClip mainClip = (AudioClip)Resources.Load ( mainName );
		AudioClip IntroClip = (AudioClip)Resources.Load ( introName );
					
		Play( IntroClip, mainClip, volume , audioMain.loop);
	}
	
	//vol 0.0~1.0
	public void SetVolume(float val)
	{
		_currentVolume  = Mathf.Clamp ( val, 0.0f, 1.0f);
		_nextVolume		= _currentVolume;

		// Needs Camera.main; falls back to the UIRoot's listener, and disables whichever is used
		// in manner mode, muting everything heard through it.
		AudioListener tmpListener =  Camera.main.GetComponent<AudioListener>();
		if( tmpListener == null )
		{
			NGUITools.FindActive<UIRoot>().GetComponent<AudioListener>().enabled = true;
			tmpListener = NGUITools.FindActive<UIRoot>().GetComponent<AudioListener>();
		}
		tmpListener.enabled = !_mannerMode;

		// Volume 0.5 with user volume 80 gives 0.5 × 80 × 0.01 = 0.4; only audioMain is set here.
		audioMain.volume = _currentVolume * _userBGMVolume * 0.01f;

		Debug.Log ("setvol " + _currentVolume);
	}

	public void Loop(bool loop) 
	{
		audioMain.loop = loop;
	}

	public void Pause()
	{
		audioMain.Pause();
	}
	
	public void Stop()
	{
		_currentState = eState.Stop;
		_stop = false;
		audioMain.Stop();
		audioIntro.Stop();
	}
	
	public void FadeOut( float sec )
	{
		FadeOut( sec, false );
	}
	
	public void FadeOut( float sec, bool stop )
	{
		FadeOut( sec, _nextVolume, 0, stop );
	}

	public void FadeOut( float sec, float volumeTo )
	{
		FadeOut ( sec, _nextVolume, volumeTo, false );
	}
	
	void FadeOut( float sec, float volumeFrom, float volumeTo, bool stop )
	{
		// Fading 0.5 to 0 over 2 s gives -0.25 per second; a non-positive duration, or a volume
		// already at the target, gives 0, which Update's end checks never match, so the target
		// volume and a requested stop take effect at once.
		if ( 0f < sec ) _fadeRate = ( volumeTo - volumeFrom ) / sec;
		else			 _fadeRate = 0;

		_volumeTo = volumeTo;
		_stop = stop;
		
		_currentState = eState.PlayWait;

		if ( _fadeRate == 0 )
		{
			SetVolume( volumeTo );
			if( _stop ) Stop();
		}
	}
	
	public void FadeIn( float sec )
	{
		FadeIn( sec, 0 );
	}
	
	public void FadeIn( float sec, float volumeFrom )
	{
		// The target is the volume in effect before the call, read before FadeIn resets it to
		// volumeFrom.
		FadeIn( sec, volumeFrom, _currentVolume );
	}
	
	public void FadeIn( float sec, float volumeFrom, float volumeTo )
	{
		// A non-positive duration starts at the target volume at once.
		SetVolume( 0f < sec ? volumeFrom : volumeTo );
		// Starts playback at the starting volume before the rate is set.
		audioMain.Play();

		if ( 0f < sec )	_fadeRate = ( volumeTo - volumeFrom ) / sec;
		else				_fadeRate = 0;
		
		_volumeTo = volumeTo;
		_stop = false;

		_currentState = eState.PlayWait;
	}

	public void SetPosition( Vector3 pos ) {
		audioMain.transform.position = pos;
	}


	void Update()
	{
		switch( _currentState )
		{
		case eState.Stop:
		case eState.Play:
		case eState.Load:
			break;
			
		case eState.PlayWait:
			// playing music
			if ( audioMain.isPlaying || audioIntro.isPlaying )
			{
				// Steps and end checks act on the source that is playing, main before intro; SetVolume
				// then snaps audioMain to the target with the user scale applied, and a pending stop runs.
				float userScale = _userBGMVolume * 0.01f;
				AudioSource source = audioMain.isPlaying ? audioMain : audioIntro;
				source.volume += _fadeRate * userScale * Time.deltaTime;

				if ( _fadeRate < 0 && source.volume <= _volumeTo * userScale )
				{
					_currentState = eState.Load;
					SetVolume(_volumeTo);
					if( _stop )
					{
						_stop = false;
						Stop();
					}
				}
				
				if ( 0 < _fadeRate && _volumeTo * userScale <= source.volume )
				{
					_currentState = eState.Play;
					SetVolume(_volumeTo);
					if( _stop )
					{
						_stop = false;
						Stop();
					}
				}
			}
			else if ( _stop )
			{
				// Nothing left playing to fade out: the pending stop runs now.
				Stop();
			}
			break;
		}
	}	
}
