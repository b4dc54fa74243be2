/*
 * A vertical drum-roll picker in an NGUI draggable panel. Initialize creates one row per string
 * under the grid, sizes cells from the first row's sprite, and marks the default row for snapping.
 * Update snaps the panel to the selected row once dragging stops, but only after BringIn's tween
 * has finished. BringIn and Dismiss tween the picker in and out and move every child to another
 * layer; a selection, clicked or forced by BringIn, reaches the parent through SendMessage with
 * funcName.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DrumRoll : MonoBehaviour
{
	public delegate void lamda_callback_func(DrumRoll roll, DrumRollItem now_item);
	
	public UIDraggablePanel		targetPanel;
	public UIGrid				listGrid;
	public TweenPosition		tween;

	private float				cellSizeY;		// ドラムのセルサイズ（Height足したやつ）
	private float				offsetY;
	/// <summary>
	/// Y range of the grid used to turn a row index into a drag amount; set in Initialize.
	/// </summary>
	private int					gridYMin;
	private int					gridYMax;
	
	private Transform			targetTransform;	// SnapTargetのTransform
	private bool				snapFlag = false;
	private int					snapIndex;		// SnapTargetのIndex
	
	private GameObject			parentObject;
	private string				funcName;
	private bool				destroyFlag = false;
	
	List<DrumRollItem>			drumRollItemList = new List<DrumRollItem>();
	
	private bool				enableFlag = false;
	
	private lamda_callback_func	_lamdaCallback = null;
	public lamda_callback_func	changeIndexCallback
	{
		set
		{
			_lamdaCallback = value;
		}
	}


	void Awake()
	{
		// -1 marks no previous selection.
		this._preSelectIndex = -1;
	}

	// ドラム初期化

	public void Initialize(List<string> itemList, int defaultIndex, GameObject parent, string func)
	{
		Initialize(itemList, defaultIndex, parent, func, "00_common/00_drum/restuff_prefab/process_prefab/00_shop/Drum_listItem");

	}

	public void Initialize(List<string> itemList, int defaultIndex,
						   GameObject parent, string func,
						   string listItemPath)
	{
		// GridのY座標に対するItemの有効範囲指定
		gridYMin =  160+160*(itemList.Count-defaultIndex);
		gridYMax = -160-160*(defaultIndex-1);
		
		var itemPrefab = Resources.Load<GameObject>(listItemPath);

		drumRollItemList = new List<DrumRollItem>();
		
		var selPos = new Vector3( -10000.0f, 10000.0f, 0f );
		float offset_X_pos = 8.0f;
		// Defaults 0, 1 and 2 get padding of 48, 28 and 18, any other 8, added on both sides of
		// each row sprite.
		if( defaultIndex == 0 )
			offset_X_pos = 48.0f;
		else if( defaultIndex == 1 )
			offset_X_pos = 28.0f;
		else if( defaultIndex == 2 )
			offset_X_pos = 18.0f;
		foreach(string item in itemList)
		{
			if (itemPrefab != null)
			{
				var select = (GameObject)GameObject.Instantiate(itemPrefab);
				select.transform.parent = this.transform;
				select.transform.parent = listGrid.transform;
				select.transform.localScale = new Vector3( 1f, 1f, 0f );
				// Parked far off before setup, then moved to this object's position; Reposition
				// lays the rows out later.
				select.transform.localPosition = selPos;
				select.name = "DrumRollItem_" + item;
				
				var drumItem = (DrumRollItem)select.GetComponent(typeof(DrumRollItem));
				if(drumItem != null)
				{
					// The index is the list count before adding, so each row's index equals its
					// list position.
					drumItem.Initialize( drumRollItemList.Count, item, parent, func );
					drumRollItemList.Add( drumItem );
				}
				select.transform.localPosition = this.gameObject.transform.localPosition;
				
				UISprite spr = select.GetComponent<UISprite>();
				spr.width += ((int)offset_X_pos)*2;
				UILabel lbl = drumItem._label;
				lbl.transform.localPosition = new Vector3( lbl.transform.localPosition.x+offsetY,
					lbl.transform.localPosition.y, 0f );
				Debug.Log(lbl.ToString());
			}
		}
		
		this.parentObject = parent;
		this.funcName = func;
		// Cell height is the first row's sprite height plus 20; an empty list or missing prefab
		// throws here.
		listGrid.cellHeight = drumRollItemList[ 0 ].GetComponent<UISprite>().height + 20;
		cellSizeY = listGrid.cellHeight;
		
		listGrid.enabled = true;
		listGrid.Reposition();
		
		targetPanel.onMomentumMove += this.OnMomentumMove;
		
		snapIndex = defaultIndex;
		// defaultIndex must be a valid list position.
		targetTransform = drumRollItemList[ snapIndex ].transform;
		snapFlag = true;
	}
	
	public void BringIn()
	{
		BringIn( -1 );
	}
	
	public void BringIn(int defaultIndex)
	{
		// Y is reset to 0 and the tween runs from there to POPUP_POSITION.
		this.transform.localPosition 
			= new Vector3( this.transform.localPosition.x, 0.0f, this.transform.localPosition.z );
		tween.from = this.transform.localPosition;
		tween.to   = new Vector3( CommonDefine.POPUP_POSITION.x, CommonDefine.POPUP_POSITION.y,
					 				 CommonDefine.POPUP_POSITION.z );
		tween.PlayForward();
		
		//レイキャスト対象変更
		foreach(Transform target in this.transform.GetComponentsInChildren<Transform>(true))
		{
			// Every child, inactive ones included, moves to the layer the code marks as PopUp.
			target.gameObject.layer = 24; //PopUp
		}
		
		//衣装切り替え
		if (defaultIndex >= 0)
		{
			snapIndex = defaultIndex;
			SetTransform( defaultIndex );
			
			//Select強制発火
			parentObject.SendMessage(funcName, drumRollItemList[defaultIndex], SendMessageOptions.DontRequireReceiver);
		}
		
		EventDelegate.Set(tween.onFinished, delegate(){
			// Snapping and clicks stay off until the bring-in tween ends.
			enableFlag = true;
		});
	}
	
	public void Dismiss(bool destroy)
	{
		this.transform.localPosition
			= new Vector3( this.transform.localPosition.x, 0.0f, this.transform.localPosition.z );
		tween.from = this.transform.localPosition;
		tween.to   = new Vector3( CommonDefine.near_WAY.x, CommonDefine.near_WAY.y,
					 				 CommonDefine.near_WAY.z );
		tween.PlayForward();
		
		destroyFlag = destroy;
		EventDelegate.Set(tween.onFinished, TweenReceiver);
	}
	
	public void TweenReceiver()
	{
		if(destroyFlag == true)
		{
			Debug.Log ("Destroy" + this.ToString());
			NGUITools.Destroy(this.gameObject);
		}
		else
		{
			//通信終了時にレイヤー変更
			foreach(Transform target in this.transform.GetComponentsInChildren<Transform>(true))
			{
				// Back to the layer marked Modal, with snapping and clicks off again.
				target.gameObject.layer = 8; //Modal
			}
			
			enableFlag = false;
		}
	}
	
	void Update()
	{
		if(enableFlag == false)
			return;
		if(parentObject == null)
			return;
		if(targetPanel == null)
			return;
		
		// パネルを移動している間はスナップ処理をしたくない
		if(targetPanel.isDragging)
		{
			// Dragging only raises the flag; the snap runs on the first frame after release.
			snapFlag = true;
		}
		else if(snapFlag)	// パネルが止まって、かつ、スナップフラグが立っている場合
		{
			SetTransform( snapIndex );
			snapFlag = false;
		}
	}
	
	// SnapTargetをセットする
	private void SetTransform(int index)
	{
		targetTransform = drumRollItemList[index].transform;
		// Row position to drag amount: index 0 gives 1.0, and each row moves it by cellSizeY over
		// the grid range.
		targetPanel.SetDragAmount(0.0f, 1.0f - (( cellSizeY*index )/( gridYMin - gridYMax )), true);
	}
	
	// OnClickイベント用
	public void OnClickSelect(GameObject obj)
	{
		//あまり時間が開くと無効とする
		if (enableFlag == false)
			return;
		
		var item = (DrumRollItem)obj.GetComponent(typeof(DrumRollItem));
		
		if(item != null)
		{
			// snapIndex follows the clicked row's position in the list.
			snapIndex = drumRollItemList.IndexOf(item);
		}
		
		if(obj!=null)
		{
			SetTransform( snapIndex );
		}
		
		parentObject.SendMessage(funcName, item, SendMessageOptions.DontRequireReceiver);
	}
	
	public void SetItemText(int idx, string txt)
	{
		drumRollItemList[idx].SetText(txt);
	}
	
	
	private void OnMomentumMove(string str)
	{
		// Momentum movement asks for a re-snap once the panel stops.
		snapFlag = true;
	}

	private int _preSelectIndex;
}
