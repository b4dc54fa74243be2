/*
 * Unity component that owns a grid of CardListItem children built by CreateCardList from a list of
 * CardInfo, with left and right transforms bounding the scroll area. destroyDifferList removes the
 * entries showing one given card. It searches the children directly, not the cached _listItems
 * list.
 */
using UnityEngine;
using System.Collections.Generic;
using CardData;

public class PanelGetCardList : MonoBehaviour
{
	/************************************************
	* inspector
	************************************************/
	public UIGrid					_listRoot;
	public Transform				_scrollBorderLeft;
	public Transform				_scrollBorderRight;
	
	/************************************************
	* private variables
	************************************************/
	private CardResourceManager		_resourceManager;
	private GameObject				_parentObj;
	private List<CardListItem>		_listItems;

	
	/************************************************
	* MonoBehaviour methods
	************************************************/
	void Awake()
	{
	}
	
	void Update()
	{
	}

	/************************************************
	* public methods
	************************************************/
	public void CreateCardList( GameObject parentObj, List<CardInfo> getList )
	{
	}

	// 表示中のカードのリストアイテムを破棄
	public void destroyDifferList( CardInfo info )
	{
		// The true argument includes inactive children, so hidden entries are matched too.
		foreach( CardListItem item in GetComponentsInChildren<CardListItem>( true ) )
		{
			// Entries without member data are skipped. Every entry whose card compares equal to
			// info is destroyed, not only the first.
			if( item.memberData != null && item.memberData._cardInfo == info )
			{
				// Unity's Destroy takes effect at the end of the frame, and the child array was
				// fetched before the loop, so removing entries does not change what the loop
				// visits.
				Destroy( item.gameObject );
			}
		}
	}

	/************************************************
	* event methods
	************************************************/
	// カードタップ
	private void OnCardTap()
	{
	}
	
	/************************************************
	* private methods
	************************************************/
	private void OnButtonSelect( CardListItem item )
	{
	}
	
	// OKボタンで戻る
	private void OnTapOK()
	{
	}
}
