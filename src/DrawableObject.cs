/*
 * Turns every UIWidget under the object on or off, the object's own widgets and inactive ones
 * included, while the GameObjects stay active.
 */
using UnityEngine;

// 描画物の表示切り替え.
public static class DrawableObject
{
	//階層下すべてのウィジェットの表示を切り替える(オブジェクト自体は動かしたまま)
	public static void SetActiveAll( GameObject obj, bool active )
	{
		foreach ( UIWidget widget in obj.GetComponentsInChildren<UIWidget>( true ) )
		{
			widget.enabled = active;
		}
	}
}
