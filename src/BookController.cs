/*
 * Unity component holding one inspector GameObject, a private Animation and a ready flag. Other
 * code drives it through OpenBook, HideCover, ForceOpen and SetReadyFlg. The flag starts false,
 * like any bool field.
 */
using UnityEngine;

public class BookController : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public GameObject			_bookEdgeR;
	
	
	/************************************************
	* private variables
	************************************************/
	private Animation			_openAnim;
	private bool				_isReady;
	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void OpenBook()
	{
	}

	public void HideCover()
	{
	}

	// メニュー画面から戻ってきた時用
	public void ForceOpen()
	{
	}
	
	// Logoから戻ってきた場合はセットしない。
	public void SetReadyFlg()
	{
	}
}
