/*
 * Unity component for a present box screen. It keeps a PresentMenuState, a list of PresentInfoItem
 * entries under an NGUI grid, count labels, a tweener and a common dialog. Static counts and a
 * received-ID list outlive any one instance. CreatePresentList makes the dialog on first use and
 * hides it. DestroyItems, run from OnDestroy, destroys an object found by name and then each
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeqPresent : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public enum PresentMenuState
	{
		ReceiveMsg = 0,			// Messageを受信
		UpdateList,				// プレゼントリストを更新
		Selecting,				// プレゼント選択中
		Receive,				// プレゼントを受け取り中
		Adjust,					// プレゼントを受け取り後の調整
		WaitExit,				// プレゼントボックスを抜ける
		Max,
	};
	
	private PresentMenuState					_state;
	private List<PresentInfoItem>				_presentItems;
	
	
	public NGUIGridClipping						_parentList;
	public UILabel 								_numPresent;
	public UILabel 								_numCard;
	public UILabel 								_numStone;
	public UILabel 								_numGold;
	public UILabel 								_numArcana;
	public UITweener 							_tweener;
	public GameObject 							_nullCommonDialog;
	
	
	private float 								_adjustLen;
	private int 								_adjustIdx;
	
	/// <summary>
	/// These are static, so the counts and _lastReceivedList keep their values across scene loads
	/// until something changes them.
	/// </summary>
	private static int							_lastPresentCardCount = 0;
	private static int							_lastPresentItemCount = 0;
	private static int							_lastPresentCount = 0;
	private static int							_lastPresentRecv = 0;
	private static List<int>					_lastReceivedList = new List<int>();

	private CardResourceManager 				_texManager;
	private Texture2D							_dummyIcon;


	private PanelCommonDialog 					_commonDialog;


	/************************************************
	* MonoBehaviour methods
	************************************************/
	public static void ClearPresentCounts()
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

	private void UpdateInfo()
	{
	}
	/************************************************
	* public methods
	************************************************/
	public void Initialize()
	{
	}
	
	// 取得したプレゼントの数と獲得したカード数,コインLvを表示する.
	private void ShowPresentRecvNumMessage( bool exceptCards )
	{
	}
	
	// 受信エラーを表示する.
	private void ShowPresentRecvError( DP_RESULT result )
	{
	}
	
	// プレゼントリスト作成
	private void CreatePresentList()
	{
		// Unity's object test is also false for a destroyed dialog, so a new one is made in that
		// case. CreateCommonDialog must assign _commonDialog, or the next line throws.
		if( !_commonDialog )
		{
			CreateCommonDialog();
		}
		_commonDialog.HidePanel();
	}
	
	
	public void OnClickReceiveAll()
	{
	}
	
	public void OnClickReceiveExceptCards()
	{
	}

	public void OnClickReceive( PresentInfoItem item )
	{
	}
	
	/************************************************
	* private methods
	************************************************/
	// アイテムの削除
	private void DestroyItems()
	{
		// パーティクルを破棄する.
		GameObject partyclePrefab = GameObject.Find("PartycoleEffect");
		// GameObject.Find only finds active objects with that exact name and returns null
		// otherwise.
		NGUITools.Destroy(partyclePrefab);

		foreach( PresentInfoItem item in _presentItems )
		{
			item.DestroyItem();
		}
		// _presentItems must be non-null here. Afterwards it is null, so another call before it is
		// rebuilt would throw in the foreach.
		_presentItems.Clear();
		_presentItems = null;
	}
	
	void OnDestroy()
	{
		DestroyItems();
	}
	
	// プレゼント受取で戻る
	private void Back()
	{
	}
	
	private void ReturnToMap()
	{
	}

	// 共通ダイアログ
	private void CreateCommonDialog()
	{
	}


}
