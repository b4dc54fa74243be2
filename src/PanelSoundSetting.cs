/*
 * Edits BGM, SE and voice volumes, push notification buttons and the default or sub voice choice.
 * OnEnable copies the stored volumes into the sliders, refreshes the labels and arms _bInit. The
 * slider handlers write each change straight into SoundManager.AudioSetting, and SaveSetting,
 * registered by PanelOption as the page's event data, sends the voice choice to the server once
 * per showing.
 */
using UnityEngine;
using PartyParameter;

public class PanelSoundSetting : MonoBehaviour {
	
	public Transform _nullSoundSetting;		// 音量設定
	public Transform _nullPushSetting;		// プッシュ設定
	
	public UISlider _volBGM;				// BGMスライダー
	public UISlider _volSE;					// SEスライダー
	public UISlider _volVoice;				// ボイススライダー
	
	public UILabel _volBGMLabel;			// BGMTxt
	public UILabel _volSELabel;				// SETxt
	public UILabel _volVoiceLabel;			// VoiceTxt
	
	public Transform _nullPushInfo;
	public Transform _nullPushAp;
	public Transform _nullPushRaid;
	
	public UIButton[] _btnPushInfo;
	public UIButton[] _btnPushAp;
	public UIButton[] _btnPushRaid;
	
	public UILabel[] _labelPushInfo;
	public UILabel[] _labelPushAp;
	public UILabel[] _labelPushRaid;
	
	public UICheckbox _checkDefaultVoice;
	public UICheckbox _checkSubVoice;
	
	private bool _bInit;
	private bool _bFirst;
	
	private int _useDefaultVoice;			// Default=1, Sub=0
	
	private int _curBGMVol;
	private int _curSEVol;
	private int _curVoiceVol;
	
	private AudioSource _currentVoice;
	private int[] voiceId;
	
	void Awake () {
		_bInit = false;
		_bFirst = true;
		
		voiceId = new int[]{ -1, -1, -1 };
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// ページが表示されたら今の設定とボイスの選択を出し、設定の保存を受け付ける
	void OnEnable()
	{
		_volBGM.sliderValue = SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.BGM];
		_volSE.sliderValue = SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.SE];
		_volVoice.sliderValue = SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.Voice];
		// Calling the change handlers refreshes the labels and writes the same values back; the
		// BGM handler also applies the BGM volume.
		OnBGMSliderChange(_volBGM.sliderValue);
		OnSESliderChange(_volSE.sliderValue);
		OnVoiceSliderChange(_volVoice.sliderValue);
		SetDefaultVoice();
		// Arms SaveSetting for this showing.
		_bInit = true;
	}
	
	void OnDisable()
	{
	}

	public void OnBGMSliderChange(float vol)
	{
		// The label shows the slider value as a whole percentage, truncated: 0.456 gives 45.
		_volBGMLabel.text = ((int)(vol * 100f)).ToString();
		SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.BGM] = _volBGM.sliderValue;
		// Only BGM is applied at once; the SE and voice handlers just store the value.
		SoundManager.BgmVolumeChange();
	}
	
	public void OnSESliderChange(float vol)
	{
		_volSELabel.text = ((int)(vol * 100f)).ToString();
		SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.SE] = _volSE.sliderValue;
	}
	
	public void OnVoiceSliderChange(float vol)
	{
		_volVoiceLabel.text = ((int)(vol * 100f)).ToString();
		SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.Voice] = _volVoice.sliderValue;
	}
	
	/// <summary>
	/// Turning info on also turns recover and raid on; turning it off leaves them untouched. Labels
	/// of all three groups reset to the normal colour, then button 0 for on or 1 for off is sent
	/// SendClickMessage.
	/// </summary>
	private void SetPushInfoSetting(bool pushInfo)
	{
		foreach(UIButton btn in _btnPushInfo)
			btn.isEnabled = pushInfo;
		if(pushInfo)
		{
			SetPushRecoverSetting(pushInfo);
			SetPushRaidSetting(pushInfo);
		}
		foreach(UILabel txt in _labelPushInfo)
			txt.color = UIColors.Normal.Label;
		foreach(UILabel txt in _labelPushAp)
			txt.color = UIColors.Normal.Label;
		foreach(UILabel txt in _labelPushRaid)
			txt.color = UIColors.Normal.Label;
		_btnPushInfo[pushInfo ? 0 : 1].SendMessage("SendClickMessage");
	}
	
	private void SetPushRecoverSetting(bool pushAp)
	{
		// Only the chosen button's enabled state is set, so when off, button 1 is disabled; the
		// labels are greyed while off.
		_btnPushAp[pushAp ? 0 : 1].isEnabled = pushAp;
		foreach(UILabel txt in _labelPushAp)
			txt.color = pushAp ? UIColors.Normal.Label : UIColors.Normal.DeactiveLabel;
		_btnPushAp[pushAp ? 0 : 1].SendMessage("SendClickMessage");
	}
	
	private void SetPushRaidSetting(bool pushRaid)
	{
		_btnPushRaid[pushRaid ? 0 : 1].isEnabled = pushRaid;
		foreach(UILabel txt in _labelPushRaid)
			txt.color = pushRaid ? UIColors.Normal.Label : UIColors.Normal.DeactiveLabel;
		_btnPushRaid[pushRaid ? 0 : 1].SendMessage("SendClickMessage");
	}
	
	private void SelectPushInfo(GameObject obj)
	{
	}
	
	private void SelectPushAP(GameObject obj)
	{
	}
	
	private void SelectPushRaid(GameObject obj)
	{
	}
	
	public void SaveSetting()
	{
		// _bInit limits saving to once per OnEnable, since it is cleared after the request is
		// sent.
		if(_bInit)
		{
			var req = new DialogueVoiceChangeRequest();
			req.userVoiceChara = _useDefaultVoice;
		
			var sender = new DeliverWebAPI.DialogueVoiceChange(
				req,
				(WebAPI.Response.UserDialogueVoiceChange res) =>
				{
					Debug.Log("complete save voice curr settings");
				},
				(WebAPI.Response.UserError res) =>
				{
					Debug.LogError("failed while request save voice curr settings");
				});
			// The voice request runs asynchronously and its outcome is only logged; the local
			// volumes are stored regardless.
			sender.Execute();
			
			SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.BGM] = _volBGM.sliderValue;
			SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.SE] = _volSE.sliderValue;
			SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.Voice] = _volVoice.sliderValue;
			
			_bInit = false;
		}
	}
	
	public void SetDefaultVoice()
	{
		// The saved flag maps to 1 for default and 0 for sub, and exactly one of the two
		// checkboxes is set.
		_useDefaultVoice = SystemSaveManager.GetBool("IsDefaultVoice") ? 1 : 0;
		if(_useDefaultVoice == 1)
		{
			_checkDefaultVoice.activeCheckbox = true;
			_checkSubVoice.activeCheckbox = false;
		}
		else
		{
			_checkDefaultVoice.activeCheckbox = false;
			_checkSubVoice.activeCheckbox = true;
			
		}
	}
	
	private void RequestSampleVoice()
	{
		// Any playing voice stops first; voiceId index 1 plays for default and index 2 for sub.
		SoundManager.StopVoice();
		
		if(_useDefaultVoice == 1) SoundManager.PlayVoice(voiceId[1], 0f);
		else SoundManager.PlayVoice(voiceId[2], 0f);
	}
	
	private void OnActivateDelegate(bool isActive)
	{
	}
}
