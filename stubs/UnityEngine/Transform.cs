// Stand-in for the Unity engine: Transform (hierarchy, local and world position, rotation, scale)
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform p;
		internal readonly List<Transform> kids = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get => p; set => SetParent(value); }
		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			// Unity refuses to parent a transform under itself or under one of its own
			// descendants; this stub does not check for that.
			if (ReferenceEquals(parent, p)) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			bool was = go.Live;
			p?.kids.Remove(this);
			p = parent;
			p?.kids.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				localScale = p is null ? ws : Vector3.Scale(ws, new Vector3(1f / p.lossyScale.x, 1f / p.lossyScale.y, 1f / p.lossyScale.z));
			}
			if (was != go.Live) go.Propagate(!was);
		}
		public Vector3 position
		{
			get { return p is null ? localPosition : p.TransformPoint(localPosition); }
			set { localPosition = p is null ? value : p.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return p is null ? localRotation : p.rotation * localRotation; }
			set { localRotation = p is null ? value : Quaternion.Inverse(p.rotation) * value; }
		}
		public Vector3 lossyScale => p is null ? localScale : Vector3.Scale(p.lossyScale, localScale);
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 TransformPoint(Vector3 v)
		{
			v = localPosition + localRotation * Vector3.Scale(localScale, v);
			return p is null ? v : p.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 v)
		{
			v = Quaternion.Inverse(localRotation) * ((p is null ? v : p.InverseTransformPoint(v)) - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

		public Transform root { get { var t = this; while (t.p is not null) t = t.p; return t; } }
		public int GetChildCount() => kids.Count;
		public Transform GetChild(int index) => kids[index];
		public Transform FindChild(string name) => Find(name);
		public Transform Find(string name)
		{
			var t = this;
			foreach (var s in name.Split('/'))
				if ((t = t.kids.Find(k => k.go.name == s)) is null) return null;
			return t;
		}
		public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
	}
}
