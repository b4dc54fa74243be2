/*
 * Lazily creates one ClickStop object. _setParam moves it under the PanelManager and gives it a
 * disabled BoxCollider, so no clicks are blocked yet.
 */
using UnityEngine;

// 画面全体のクリックを止めるための当たり判定.
public class ClickStop : MonoBehaviour
{
	private static ClickStop _instance;

	public static ClickStop Instance
	{
		get
		{
			if( _instance == null )
				_instance = new GameObject( "ClickStop" ).AddComponent<ClickStop>();
			return _instance;
		}
	}

	//パネルの下に当たり判定を用意し、止めていない状態にする
	public void _setParam()
	{
		// Reading AppMain.Instance here also creates AppMain if it does not exist yet.
		transform.parent = AppMain.Instance.PanelManager.transform;
		if( GetComponent<BoxCollider>() == null )
			gameObject.AddComponent<BoxCollider>();
		GetComponent<BoxCollider>().enabled = false;
	}
}
