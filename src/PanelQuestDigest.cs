/*
 * Declares a Unity component that holds inspector-assigned NGUI references (a GameObject, a label,
 * a draggable panel and a grid), plus a private list of QuestDigestItem components and a
 * BoxCollider.
 */
using System.Collections.Generic;
using UnityEngine;


public class PanelQuestDigest : MonoBehaviour
{

	// Unityモードで設定
	public GameObject	_nullPanel;
	public UILabel		_placeName;
	public UIDraggablePanel	_dragPanel;
	public UIGrid		_listGrid;

	/// <summary>
	/// The list is private, so Unity does not serialize it, and it stays null until code assigns
	/// it.
	/// </summary>
	private List<QuestDigestItem>	_questIcons;
	private BoxCollider	_dragCollider;


	private void Awake()
	{
	}

	// Use this for initialization
	private void Start ()
	{
	}

	private void Update()
	{
	}


	// インスタンス化から入る
	// place所属のクエストのうち、有効なものを全て表示
	public void InitDigest(MapTextureManager texManager, daPlaceInfo placeInfo)
	{
	}

	public void DestroyItems()
	{
	}

	// 中央に移動
	public void BringIn()
	{
	}

	// 画面外に移動させて消去
	public void Dismiss()
	{
	}

	private void Close()
	{
	}

}
