/*
 * Declares a Unity component with a title label, a select button and a tweener set in the
 * inspector, plus a stored GameObject and a private _decided flag that starts false.
 */
using UnityEngine;

public class PanelSelectSuperGuts : MonoBehaviour
{
	public UILabel		_txtTitle;
	public UIButton		_btnSelect;
	public UITweener	_tweener;

	private GameObject	_seqObj;
	private bool		_decided;


	void Awake()
	{
	}


	// Update is called once per frame
	private void Update()
	{
	}


	/// <summary>
	/// The GameObject passed here has the same type as the private _seqObj field; the float is a
	/// separate bonus value.
	/// </summary>
	public void Initialize(GameObject seqObj, float bonusVal)
	{
	}


	public void BringIn()
	{
	}

	public void Dismiss()
	{
	}


	public void EnableButton(bool enable)
	{
	}


	//////// Private

	void OnSelect()
	{
	}

	// シーケンス内でTweener終了時に呼ばれるコールバック
	void TweenEventReceiver()
	{
	}

}
