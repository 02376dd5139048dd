// A stand-in for the Unity engine (not the real thing): GameObject — a named, tagged, layered holder of
// components with a Transform, active or not, found by name or path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool isPrefab;
		private bool active = true;
		private string objectTag = "Untagged";
		private readonly Transform ownTransform;

		/// <summary>A new object in the scene, active, at the origin.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool addToScene)
		{
			this.name = name;
			ownTransform = new Transform();
			Attach(ownTransform);
			if (addToScene) World.AddToScene(this);
		}

		public Transform transform { get { return ownTransform; } }

		public string tag
		{
			get { return objectTag; }
			set { objectTag = value ?? "Untagged"; }
		}

		public int layer { get; set; }

		public bool CompareTag(string otherTag) { return objectTag == otherTag; }

		// ---- activity ----

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = ownTransform; t != null; t = t.parentTransform)
					if (!t.gameObject.active) return false;
				return true;
			}
		}

		internal void SetActiveQuietly(bool value) { active = value; }

		// ---- components ----

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (inScene) World.RegisterComponent(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T) found.Add((T)(object)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		/// <summary>This object's components of type T and its children's (depth first), active ones only
		/// unless includeInactive.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			CollectInChildren(ownTransform, includeInactive, found);
			return found.ToArray();
		}

		private static void CollectInChildren<T>(Transform t, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components)
				if (!c.destroyed && c is T) found.Add((T)(object)c);
			foreach (Transform child in t.children)
				CollectInChildren(child, includeInactive, found);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = ownTransform; t != null; t = t.parentTransform)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		// ---- messages ----

		/// <summary>Calls the method of that name on every script of this (active) object.</summary>
		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, true);
		}

		private void SendMessage(string methodName, object value, bool hasValue)
		{
			if (!activeInHierarchy || destroyed) return;
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				if (Messages.Send(c, methodName, value)) received = true;
			}
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}

		// ---- lookup ----

		/// <summary>The first active scene object with that name, or a path such as "Level/Canvas/Text"
		/// (an object named "Level" anywhere, then its child "Canvas", then its child "Text"; a leading
		/// "/" means from the top).</summary>
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			bool fromRoot = name.StartsWith("/");
			string path = fromRoot ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? null : path.Substring(slash + 1);
			foreach (GameObject go in World.objects)
			{
				if (go.destroyed || go.name != first) continue;
				if (fromRoot && go.transform.parentTransform != null) continue;
				GameObject found = go;
				if (rest != null)
				{
					Transform t = go.transform.Find(rest);
					found = t == null ? null : t.gameObject;
				}
				if (found != null && found.activeInHierarchy) return found;
			}
			return null;
		}
	}
}
