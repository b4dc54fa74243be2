// Stand-in for NGUI: UIGrid, UITable, UIPanel and UIDraggablePanel (layout, clipping and dragging).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted;

	void Start() { Reposition(); }

	// Puts the active children in cells, line after line (maxPerLine 0: one line), sorted by name when sorted.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in Children(transform, sorted))
		{
			int a = maxPerLine > 0 ? i % maxPerLine : i, b = maxPerLine > 0 ? i / maxPerLine : 0;
			bool h = arrangement == Arrangement.Horizontal;
			t.localPosition = new Vector3((h ? a : b) * cellWidth, -(h ? b : a) * cellHeight, t.localPosition.z);
			i++;
		}
	}

	// The widgets of the active children.
	public List<UIWidget> GetChildList()
	{
		List<UIWidget> list = new List<UIWidget>();
		foreach (Transform t in Children(transform, sorted))
		{
			UIWidget w = t.GetComponent<UIWidget>();
			if (w != null) list.Add(w);
		}
		return list;
	}

	internal static List<Transform> Children(Transform parent, bool sorted)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in parent)
			if (t.gameObject.activeSelf) list.Add(t);
		if (sorted) list.Sort((x, y) => string.CompareOrdinal(x.name, y.name));
		return list;
	}
}

public class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 padding;
	public bool sorted;

	void Start() { Reposition(); }

	// Lays the active children out left to right and down (columns 0: one row), each as large as its widgets.
	public void Reposition()
	{
		float x = 0f, y = 0f, rowHeight = 0f;
		int col = 0;
		foreach (Transform t in UIGrid.Children(transform, sorted))
		{
			float w = 0f, h = 0f;
			foreach (UIWidget widget in t.GetComponentsInChildren<UIWidget>())
			{
				w = Mathf.Max(w, widget.width);
				h = Mathf.Max(h, widget.height);
			}
			t.localPosition = new Vector3(x + padding.x, -y - padding.y, t.localPosition.z);
			x += w + padding.x * 2f;
			rowHeight = Mathf.Max(rowHeight, h + padding.y * 2f);
			if (columns > 0 && ++col >= columns)
			{
				col = 0;
				x = 0f;
				y += rowHeight;
				rowHeight = 0f;
			}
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
