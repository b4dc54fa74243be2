// Stand-in for NGUI: UIGrid, UITable, UIPanel and UIDraggablePanel (layout, clipping and dragging).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	void Start() { Reposition(); }

	// Puts the active children in cells on one line, across or down.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in Children(transform))
		{
			bool h = arrangement == Arrangement.Horizontal;
			t.localPosition = new Vector3(h ? i * cellWidth : 0f, h ? 0f : -i * cellHeight, t.localPosition.z);
			i++;
		}
	}

	// The widgets of the active children.
	public List<UIWidget> GetChildList()
	{
		List<UIWidget> list = new List<UIWidget>();
		foreach (Transform t in Children(transform))
		{
			UIWidget w = t.GetComponent<UIWidget>();
			if (w != null) list.Add(w);
		}
		return list;
	}

	internal static List<Transform> Children(Transform parent)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in parent)
			if (t.gameObject.activeSelf) list.Add(t);
		return list;
	}
}

public class UITable : MonoBehaviour
{
	void Start() { Reposition(); }

	// Lays the active children out in one row, left to right, each as wide as its widgets.
	public void Reposition()
	{
		float x = 0f;
		foreach (Transform t in UIGrid.Children(transform))
		{
			float w = 0f;
			foreach (UIWidget widget in t.GetComponentsInChildren<UIWidget>()) w = Mathf.Max(w, widget.width);
			t.localPosition = new Vector3(x, 0f, t.localPosition.z);
			x += w;
		}
	}
}

public class UIPanel : MonoBehaviour
{
	public enum ClippingType { None, SoftClip }

	public ClippingType clipping;
	public Vector4 clipRange;

	public void SetClipRect(float x, float y, float width, float height)
	{
		clipRange = new Vector4(x, y, width, height);
	}

	// Puts the children back in place: the grids and tables under the panel lay out again.
	public void FindChildrenPosition(int index)
	{
		foreach (UIGrid g in GetComponentsInChildren<UIGrid>()) g.Reposition();
		foreach (UITable t in GetComponentsInChildren<UITable>()) t.Reposition();
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	public Action<string> onMomentumMove;

	public bool isDragging { get; private set; }

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// The press on the panel's contents: dragging while held; the release lets it move on.
	public void Press(bool pressed)
	{
		isDragging = pressed;
		if (!pressed && onMomentumMove != null) onMomentumMove(name);
	}

	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
	}

	// Scrolls the contents (its widgets' bounds) within the clip rect: 0 = left/top edge, 1 = right/bottom edge.
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		Vector3 lp = transform.localPosition, s = transform.lossyScale;
		float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
		{
			Vector3 d = w.transform.position - transform.position, ws = w.transform.lossyScale;
			float cx = d.x / s.x, cy = d.y / s.y, hx = w.width * 0.5f * ws.x / s.x, hy = w.height * 0.5f * ws.y / s.y;
			minX = Mathf.Min(minX, cx - hx);
			maxX = Mathf.Max(maxX, cx + hx);
			minY = Mathf.Min(minY, cy - hy);
			maxY = Mathf.Max(maxY, cy + hy);
		}
		if (minX > maxX) return;
		Vector4 c = p.clipRange;
		float rx = lp.x + c.x, ry = lp.y + c.y;
		float nx = rx - c.z * 0.5f - minX - x * Mathf.Max(0f, maxX - minX - c.z);
		float ny = ry + c.w * 0.5f - maxY + y * Mathf.Max(0f, maxY - minY - c.w);
		transform.localPosition = new Vector3(nx, ny, lp.z);
		p.clipRange = new Vector4(rx - nx, ry - ny, c.z, c.w);
	}
}
