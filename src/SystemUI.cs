/*
 * Creates system windows under the PanelManager. The loading ModalWindow is made once and created
 * inactive. A new two-button common dialog is made on each call. SetDisplayTag must come before
 * ShowCommonDialog for the dialog to get that layer, and until then the dialog uses layer 0.
 */
using UnityEngine;

// システム系UI(共通ダイアログ、ローディングウィンドウ)の窓口.
public static class SystemUI
{
	//表示中の画面のレイヤー. 共通ダイアログはこのレイヤーで作る
	private static int _displayTag;
	private static ModalWindow _loadingWindow;

	public static ModalWindow LoadingWindow
	{
		get
		{
			if( _loadingWindow == null )
			{
				GameObject go = new GameObject( "LoadingWindow" );
				go.transform.parent = AppMain.Instance.PanelManager.transform;
				go.SetActive( false );
				_loadingWindow = go.AddComponent<ModalWindow>();
			}
			return _loadingWindow;
		}
	}

	public static void SetDisplayTag( int layer )
	{
		_displayTag = layer;
	}

	//選択の結果は SetCallback で受け取る
	public static PanelCommonDialog ShowCommonDialog( string message, string title )
	{
		GameObject go = new GameObject( "PanelCommonDialog" );
		go.layer = _displayTag;
		go.transform.parent = AppMain.Instance.PanelManager.transform;
		return go.AddComponent<PanelCommonDialog>().show( PanelCommonDialog.EImageType.NONE, message, title, PanelCommonDialog.EWindowType.TWO );
	}
}
