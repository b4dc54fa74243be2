/*
 * A component whose only member is the eFaceFlickCommand enum.
 */
using UnityEngine;

// キャラの顔のドラッグ操作
public class DragMarker : MonoBehaviour
{
	public enum eFaceFlickCommand
	{
	}
}
