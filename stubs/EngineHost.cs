// A stand-in for the Unity engine (not the real thing): the frame loop. EngineHost is the small part that
// Unity hides and a host program needs (run a frame, set touches and keys, load scenes, list objects);
// World holds the scene's state behind it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>One frame = one fixed step = 0.02 s (scaled by Time.timeScale).</summary>
		public const float FRAME = 0.02f;

		/// <summary>Called with the build index at the end of the frame in which Application.LoadLevel(n)
		/// was called, after the old scene has been cleared.</summary>
		public static Action<int> SceneLoader;

		/// <summary>Where "sound: x", "open url: x", "load scene n" and "ad: ..." lines go.</summary>
		public static Action<string> Log = Console.WriteLine;

		/// <summary>One frame: Start for new scripts; if time runs, FixedUpdate and a physics step;
		/// Update; coroutines (and animation events); destroys; then a pending scene load.</summary>
		public static void Frame() { World.Frame(); }

		/// <summary>Frame() repeated seconds / FRAME times.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FRAME);
			for (int i = 0; i < frames; i++) World.Frame();
		}

		/// <summary>The touches Input reports during the next Frame() only.</summary>
		public static void SetTouches(params Touch[] t)
		{
			World.nextTouches = t == null ? new Touch[0] : (Touch[])t.Clone();
		}

		/// <summary>Input.GetKeyDown(key) is true during the next Frame() only.</summary>
		public static void SetKeyDown(KeyCode key)
		{
			World.nextKeys.Add(key);
		}

		/// <summary>Sends OnApplicationPause(paused) to every script on an active scene object that has it.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour script in World.scripts.ToArray())
				if (World.Runs(script, false)) Messages.Send(script, "OnApplicationPause", paused);
		}

		/// <summary>Removes every scene object at once; prefabs stay as they are.</summary>
		public static void ClearScene() { World.ClearScene(); }

		/// <summary>Every scene object (children too), in creation order, destroyed ones left out.</summary>
		public static List<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in World.objects)
				if (!go.destroyed) list.Add(go);
			return list;
		}

		public static void Seed(int seed) { Random.Seed(seed); }

		/// <summary>Takes go and its children out of the scene: an asset only Instantiate copies back in.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			World.RemoveFromScene(go);
			return go;
		}

		/// <summary>Fresh state between tests: scene cleared, timeScale 1, listener unpaused, no pending
		/// load, no touches or keys, game time 0, PlayerPrefs read again from the current data folder.</summary>
		public static void Reset()
		{
			World.ClearScene();
			Time.timeScale = 1f;
			AudioListener.pause = false;
			World.pendingLoad = -1;
			World.touches = new Touch[0];
			World.nextTouches = new Touch[0];
			World.keysDown.Clear();
			World.nextKeys.Clear();
			World.frame = 0;
			World.time = 0;
			Application.loadedLevel = 0;
			PlayerPrefs.Reload();
			Advertisements.reset();
		}
	}

	internal static class World
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Collider2D> colliders = new List<Collider2D>();
		internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();

		internal static Touch[] touches = new Touch[0];
		internal static Touch[] nextTouches = new Touch[0];
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();

		internal static int pendingLoad = -1;
		internal static int frame;
		internal static double time;   // scaled seconds

		// ---- the scene ----

		internal static void AddToScene(GameObject go)
		{
			go.inScene = true;
			go.isPrefab = false;
			objects.Add(go);
			foreach (Component c in go.components)
				RegisterComponent(c);
		}

		internal static void RegisterComponent(Component c)
		{
			if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			else if (c is Collider2D) colliders.Add((Collider2D)c);
			else if (c is Rigidbody2D) bodies.Add((Rigidbody2D)c);
		}

		internal static void RemoveFromScene(GameObject go)
		{
			go.inScene = false;
			go.isPrefab = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				if (c is MonoBehaviour) scripts.Remove((MonoBehaviour)c);
				else if (c is Collider2D) colliders.Remove((Collider2D)c);
				else if (c is Rigidbody2D) bodies.Remove((Rigidbody2D)c);
			}
			foreach (Transform child in go.transform.children)
				RemoveFromScene(child.gameObject);
		}

		internal static void ClearScene()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				go.inScene = false;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			scripts.Clear();
			colliders.Clear();
			bodies.Clear();
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
			pendingDestroy.Clear();
			PhysicsStep.Clear();
			Physics2D.pairsIgnored.Clear();
		}

		/// <summary>Whether a script takes part: alive, in the scene, on an active object, enabled
		/// (and started, when asked).</summary>
		internal static bool Runs(MonoBehaviour s, bool mustHaveStarted)
		{
			GameObject go = s.gameObject;
			if (s.destroyed || go == null || go.destroyed || !go.inScene) return false;
			if (mustHaveStarted && !s.started) return false;
			return s.enabled && go.activeInHierarchy;
		}

		/// <summary>Physics messages go to every script of an active object, enabled or not, as in Unity.</summary>
		internal static void SendToScripts(GameObject go, string message, object arg)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				Messages.Send(c, message, arg);
			}
		}

		// ---- the frame ----

		internal static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			touches = nextTouches;
			nextTouches = new Touch[0];
			HashSet<KeyCode> k = keysDown;
			keysDown = nextKeys;
			nextKeys = k;
			nextKeys.Clear();

			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (s.started || !Runs(s, false)) continue;
				s.started = true;
				Messages.Send(s, "Start", null);
			}

			if (Time.timeScale > 0f)
			{
				foreach (MonoBehaviour s in scripts.ToArray())
					if (Runs(s, true)) Messages.Send(s, "FixedUpdate", null);
				PhysicsStep.Step(EngineHost.FRAME * Time.timeScale);
			}

			foreach (MonoBehaviour s in scripts.ToArray())
				if (Runs(s, true)) Messages.Send(s, "Update", null);

			RunCoroutines();
			ProcessDestroys();

			touches = new Touch[0];
			keysDown.Clear();

			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				if (EngineHost.SceneLoader != null) EngineHost.SceneLoader(index);
			}
		}

		// ---- destroying ----

		private static void ProcessDestroys()
		{
			if (pendingDestroy.Count == 0) return;
			Object[] list = pendingDestroy.ToArray();
			pendingDestroy.Clear();
			foreach (Object o in list)
			{
				if (o.destroyed) continue;
				GameObject go = o as GameObject;
				Component c = o as Component;
				if (go != null)
				{
					if (go.isPrefab) continue;     // assets are not destroyed
					go.transform.AttachTo(null);
					DestroyTree(go);
				}
				else if (c != null)
				{
					if (c is Transform || c.gameObject == null || c.gameObject.isPrefab) continue;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
				else o.destroyed = true;
			}
			objects.RemoveAll(x => x.destroyed);
			scripts.RemoveAll(x => x.destroyed);
			colliders.RemoveAll(x => x.destroyed);
			bodies.RemoveAll(x => x.destroyed);
		}

		private static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			go.inScene = false;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(Component owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.routine = routine;
			GameObject go = owner.gameObject;
			if (go != null && !go.activeInHierarchy)
			{
				Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + go.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(Component owner)
		{
			foreach (Coroutine c in coroutines)
				if (ReferenceEquals(c.owner, owner)) c.done = true;
		}

		private static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch
			{
				c.done = true;
				throw;
			}
			if (!more)
			{
				c.done = true;
				// A coroutine waiting for this one goes on in the same frame.
				foreach (Coroutine waiter in coroutines.ToArray())
					if (ReferenceEquals(waiter.waitingFor, c) && !waiter.done && OwnerAlive(waiter)) Advance(waiter);
				return;
			}
			object yielded = c.routine.Current;
			c.yieldFrame = frame;
			c.waitingFor = null;
			c.resumeAt = double.NegativeInfinity;
			if (yielded is WaitForSeconds) c.resumeAt = time + ((WaitForSeconds)yielded).seconds;
			else if (yielded is Coroutine) c.waitingFor = (Coroutine)yielded;
			else if (yielded is IEnumerator) c.waitingFor = StartCoroutine(c.owner, (IEnumerator)yielded);
		}

		private static bool OwnerAlive(Coroutine c)
		{
			Component owner = c.owner;
			GameObject go = owner.gameObject;
			return !owner.destroyed && go != null && !go.destroyed && go.activeInHierarchy;
		}

		/// <summary>Resumes each coroutine whose wait is over: a frame has passed (yield null), the scaled
		/// seconds have passed (WaitForSeconds), or the coroutine it waits for has ended.</summary>
		private static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (!OwnerAlive(c)) { c.done = true; continue; }
				if (c.yieldFrame == frame) continue;
				if (c.waitingFor != null && !c.waitingFor.done) continue;
				if (time + 1e-5 < c.resumeAt) continue;
				Advance(c);
			}
			coroutines.RemoveAll(x => x.done);
		}
	}
}
