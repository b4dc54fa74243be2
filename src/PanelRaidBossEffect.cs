/*
 * Declares a Unity component that holds a boss icon texture, an info label and a background
 * collider, along with a stored GameObject, a method name string and an AnimState value.
 */
using UnityEngine;

public class PanelRaidBossEffect : MonoBehaviour
{
	/// <summary>
	/// Members are numbered from zero in declaration order, so Max equals 5, the count of the
	/// states before it.
	/// </summary>
	private enum AnimState {
		Wait,
		In,
		Loop,
		Info,
		Out,
		Max,
	};

	// アタッチで設定
	public UITexture	_bossIcon;
	public UILabel		_bossInfo;

	public Collider		_fadeBG;

	// 内部で保持
	private GameObject	_sequenceObj;
	private string		_funcName;

	/// <summary>
	/// A new instance's _animState holds 0, which is Wait.
	/// </summary>
	private AnimState	_animState;


	private void Start()
	{
	}

	public void Initialize(int bossID, int bossLV, GameObject seqObj, string funcName)
	{
	}

	private void Update()
	{
	}


	// ループに入ったら呼ばれ、演出を表示する
	public void StartEffect()
	{
	}

	// 演出終了を受けてインスタンスを消す
	private void FinishEffect()
	{
	}


	private void SetFirstRaidBossInfo()
	{
	}
}
