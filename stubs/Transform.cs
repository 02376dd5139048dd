// A stand-in for the Unity engine (not the real thing): Transform in 2D — a local position, a z angle and
// a scale under a parent, so that children move, turn and flip with their parent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		private Vector3 localPos = Vector3.zero;
		private float localAngle;            // degrees about z
		private Vector3 localScl = Vector3.one;
		private float cachedAngle, cachedCos = 1f, cachedSin;   // cos and sin of localAngle

		internal Transform() { }

		// ---- local values ----

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		// ---- world values ----

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPos;
				float a, b, c, d, z;
				Vector3 p;
				Placement(out a, out b, out c, out d, out p, out z);
				return p;
			}
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		internal float worldAngle
		{
			get { return parentTransform == null ? localAngle : parentTransform.worldAngle + localAngle; }
		}

		public Quaternion rotation
		{
			get { return Quaternion.FromZ(worldAngle); }
			set { localAngle = value.zAngle - (parentTransform == null ? 0f : parentTransform.worldAngle); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		/// <summary>The scale in the world, as the product of the local scales up the hierarchy.</summary>
		public Vector3 lossyScale
		{
			get
			{
				if (parentTransform == null) return localScl;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(p.x * localScl.x, p.y * localScl.y, p.z * localScl.z);
			}
		}

		/// <summary>The world placement in one pass: the 2x2 matrix taking local x/y to world x/y
		/// (parent's * rotation * scale), the world position, and the world z scale.</summary>
		internal void Placement(out float a, out float b, out float c, out float d, out Vector3 pos, out float zScale)
		{
			if (localAngle != cachedAngle)
			{
				double r = localAngle * Math.PI / 180.0;
				cachedCos = (float)Math.Cos(r);
				cachedSin = (float)Math.Sin(r);
				cachedAngle = localAngle;
			}
			float cos = cachedCos, sin = cachedSin;
			// R * S
			float la = cos * localScl.x, lb = -sin * localScl.y;
			float lc = sin * localScl.x, ld = cos * localScl.y;
			if (parentTransform == null)
			{
				a = la; b = lb; c = lc; d = ld;
				pos = localPos;
				zScale = localScl.z;
				return;
			}
			float pa, pb, pc, pd, pz;
			Vector3 pp;
			parentTransform.Placement(out pa, out pb, out pc, out pd, out pp, out pz);
			a = pa * la + pb * lc;
			b = pa * lb + pb * ld;
			c = pc * la + pd * lc;
			d = pc * lb + pd * ld;
			pos = new Vector3(pp.x + pa * localPos.x + pb * localPos.y, pp.y + pc * localPos.x + pd * localPos.y, pp.z + pz * localPos.z);
			zScale = pz * localScl.z;
		}

		public Vector3 InverseTransformPoint(Vector3 world)
		{
			float a, b, c, d, sz;
			Vector3 p;
			Placement(out a, out b, out c, out d, out p, out sz);
			float dx = world.x - p.x, dy = world.y - p.y;
			float det = a * d - b * c;
			if (Math.Abs(det) < 1e-12f) return Vector3.zero;
			return new Vector3((d * dx - b * dy) / det, (-c * dx + a * dy) / det, sz == 0f ? 0f : (world.z - p.z) / sz);
		}

		// ---- moving ----

		/// <summary>Turns by z degrees (the only axis in 2D; x and y are ignored), about the object's own z
		/// axis, which in 2D is the same as the world's.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			localAngle += zAngle;
		}

		// ---- hierarchy ----

		public Transform parent
		{
			get { return parentTransform; }
		}

		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		/// <summary>Moves this under newParent (null: to the top); keeps the world position, angle and
		/// (roughly) scale when worldPositionStays.</summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (newParent == this) return;
			Vector3 worldPos = position;
			float angle = worldAngle;
			Vector3 scale = lossyScale;
			AttachTo(newParent);
			// Put under a prefab, it becomes part of that asset.
			if (newParent != null && newParent.gameObject.isPrefab && gameObject.inScene)
				World.RemoveFromScene(gameObject);
			if (worldPositionStays)
			{
				position = worldPos;
				localAngle = angle - (parentTransform == null ? 0f : parentTransform.worldAngle);
				Vector3 ps = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}

		private static float Div(float a, float b) { return b == 0f ? a : a / b; }

		/// <summary>Re-links the hierarchy without touching local values.</summary>
		internal void AttachTo(Transform newParent)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		internal void CopyLocal(Transform other)
		{
			localPos = other.localPos;
			localAngle = other.localAngle;
			localScl = other.localScl;
		}

		/// <summary>A child by name, or a path of names ("Canvas/Text"), active or not.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (!child.destroyed && child.gameObject.name == part) { next = child; break; }
				}
				if (next == null) return null;
				t = next;
			}
			return t;
		}
	}
}
