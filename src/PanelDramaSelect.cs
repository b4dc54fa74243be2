using UnityEngine;
using System.Collections.Generic;

public class PanelDramaSelect : MonoBehaviour
{
	/// <summary>
	/// The menu button.
	/// </summary>
	public UIButton[] _menuButton;
	public UILabel[] _txtMenu;

	public UITweener _panelTweener;
	
	private GameObject _parentObj;

	private UIButton _btnDrama;
	
	private int _charaID;

	private List<int> _questID = new List<int>();

	private bool _playDrama;

	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Initialize the specified parentObj, charaID and btnDrama.
	/// </summary>
	/// <param name='parentObj'>
	/// Parent object.
	/// </param>
	public void Initialize (GameObject parentObj, int charaID, UIButton btnDrama)
	{
	}

	/// <summary>
	/// Brings the in.
	/// </summary>
	public void BringIn ()
	{
	}

	/// <summary>
	/// Dismiss this instance.
	/// </summary>
	public void Dismiss ()
	{
	}

	public void Hide (bool hide)
	{
	}

	private void Select (GameObject obj)
	{
	}
	
	private void TweenEventReceiver ()
	{
	}
}
