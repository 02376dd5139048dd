// A stand-in for the Unity engine (not the real thing): Component, Behaviour and MonoBehaviour, the
// coroutine types, and the reflection that finds a script's messages (Start, Update, OnCollisionEnter2D...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner == null ? null : owner.transform; } }

		public override string name
		{
			get { return owner == null ? base.name : owner.name; }
		}

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }

		/// <summary>Takes the saved settings of the same kind of component (Instantiate); remap turns a
		/// reference into the copied hierarchy into the copy's.</summary>
		internal virtual void CopyFrom(Component original, Func<object, object> remap) { }
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set { SetEnabled(value); }
		}

		internal virtual void SetEnabled(bool value) { isEnabled = value; }

		public bool isActiveAndEnabled
		{
			get { return isEnabled && owner != null && owner.activeInHierarchy; }
		}

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			isEnabled = ((Behaviour)original).isEnabled;
		}
	}

	/// <summary>The base of every script. The engine calls its messages by name, found by reflection.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine now up to its first yield, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new ArgumentNullException("routine");
			return World.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			World.StopCoroutines(this);
		}

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			Cloner.CopyScriptFields(original, this, remap);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class YieldInstruction { }

	/// <summary>Suspends a coroutine for that many seconds of scaled game time.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine; another coroutine can yield it to wait for its end.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal Component owner;
		internal IEnumerator routine;
		internal bool done;
		internal int yieldFrame;
		internal double resumeAt;
		internal Coroutine waitingFor;

		internal Coroutine() { }
	}

	/// <summary>Finds and calls the engine messages a script declares (any access, on its class or a base
	/// class; the most derived one wins), cached per type.</summary>
	internal static class Messages
	{
		private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> noArgument = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> oneArgument = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>The method of that name taking one argument (withArgument) or none; the other kind
		/// when there is only that.</summary>
		public static MethodInfo Find(Type type, string name, bool withArgument)
		{
			Dictionary<Type, Dictionary<string, MethodInfo>> cache = withArgument ? oneArgument : noArgument;
			Dictionary<string, MethodInfo> methods;
			if (!cache.TryGetValue(type, out methods))
			{
				methods = new Dictionary<string, MethodInfo>();
				cache[type] = methods;
			}
			MethodInfo method;
			if (methods.TryGetValue(name, out method)) return method;
			method = Search(type, name, withArgument ? 1 : 0) ?? Search(type, name, withArgument ? 0 : 1);
			methods[name] = method;
			return method;
		}

		private static MethodInfo Search(Type type, string name, int parameters)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition)
						return m;
				}
			}
			return null;
		}

		/// <summary>Calls the message if the script has it; exceptions from the script come through unwrapped.</summary>
		public static bool Send(Component c, string name, object arg)
		{
			MethodInfo m = Find(c.GetType(), name, arg != null);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
			object result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			// A message written as a coroutine (IEnumerator Start) runs as one.
			IEnumerator routine = result as IEnumerator;
			if (routine != null && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine(routine);
			return true;
		}
	}
}
