/*
 * A Unity component, listed under NGUI/Custom and run in edit mode, whose private struct is built
 * from a UIWidget and a default Color.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Custom/ColorInheritance")]
[ExecuteInEditMode]
public class NGUIColorInheritance : MonoBehaviour
{
	private struct ChildWidget
	{
		public ChildWidget(UIWidget widget, Color defaultCol)
		{
		}
	}
}
