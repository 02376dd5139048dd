// A stand-in for the Unity engine (not the real thing): renderers, sprites, the animator, audio,
// PlayerPrefs and Application. Nothing is drawn or heard: each keeps state that can be read
// back, and sounds, URLs and scene loads are reported through EngineHost.Log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// ---- drawing (state only) ----

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			Renderer o = (Renderer)original;
			enabled = o.enabled;
			sortingOrder = o.sortingOrder;
			sortingLayerName = o.sortingLayerName;
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			SpriteRenderer o = (SpriteRenderer)original;
			sprite = o.sprite;
		}
	}

	/// <summary>A named placeholder for a picture.</summary>
	public sealed class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>Plays no animation. SetTrigger records the trigger; the host registers, per trigger, the
	/// animation events that the real clip would fire (AddEvent), which are sent later with SendMessage.</summary>
	public sealed class Animator : Behaviour
	{
		private sealed class AnimationEvent
		{
			public string trigger;
			public float seconds;
			public string message;
		}

		private List<AnimationEvent> events = new List<AnimationEvent>();
		private readonly List<string> fired = new List<string>();

		/// <summary>The triggers set so far, oldest first (for the host to show).</summary>
		public IList<string> triggers { get { return fired.AsReadOnly(); } }

		/// <summary>Host-facing: after SetTrigger(trigger), SendMessage(message) to this object `seconds`
		/// later in scaled time.</summary>
		public void AddEvent(string trigger, float seconds, string message)
		{
			events.Add(new AnimationEvent { trigger = trigger, seconds = seconds, message = message });
		}

		public void SetTrigger(string name)
		{
			fired.Add(name);
			if (!isActiveAndEnabled || !gameObject.inScene) return;
			foreach (AnimationEvent e in events)
				if (e.trigger == name) World.StartCoroutine(this, FireLater(e));
		}

		private System.Collections.IEnumerator FireLater(AnimationEvent e)
		{
			yield return new WaitForSeconds(e.seconds);
			if (isActiveAndEnabled) gameObject.SendMessage(e.message);
		}

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			events = new List<AnimationEvent>(((Animator)original).events);
		}
	}

	// ---- sound (state only) ----

	/// <summary>A named placeholder for a sound.</summary>
	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute;

		/// <summary>Reports "sound: CLIP" when it would be heard: volume above 0, not muted, the listener
		/// not paused, the source enabled on an active object.</summary>
		public void Play()
		{
			if (!isActiveAndEnabled) return;
			if (clip != null && volume > 0f && !mute && !AudioListener.pause)
				EngineHost.Log("sound: " + clip.name);
		}

		public void Stop() { }

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			AudioSource o = (AudioSource)original;
			clip = o.clip;
			volume = o.volume;
			mute = o.mute;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	// ---- saved preferences ----

	/// <summary>Key/value preferences kept in a small text file (PlayerPrefs.txt) in
	/// Application.persistentDataPath, written on each change.</summary>
	public static class PlayerPrefs
	{
		private const string FILE = "PlayerPrefs.txt";
		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Reload();
				return values;
			}
		}

		/// <summary>Reads the file of the current persistentDataPath again (EngineHost.Reset).</summary>
		internal static void Reload()
		{
			values = new Dictionary<string, object>();
			string path = Path.Combine(Application.persistentDataPath, FILE);
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]);
				string text = Unescape(parts[2]);
				switch (parts[0])
				{
					case "i":
						int i;
						if (int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out i)) values[key] = i;
						break;
					case "f":
						float f;
						if (float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f)) values[key] = f;
						break;
					default:
						values[key] = text;
						break;
				}
			}
		}

		private static void Write()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "i" : (pair.Value is float ? "f" : "s");
				string text = pair.Value is float ? ((float)pair.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture)
					: Convert.ToString(pair.Value, System.Globalization.CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(Path.Combine(Application.persistentDataPath, FILE), sb.ToString());
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void DeleteAll()
		{
			Values.Clear();
			Write();
		}

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
			Write();
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Write();
		}
	}

	// ---- the application ----

	public static class Application
	{
		/// <summary>The build index of the scene loaded last (the host sets it for the first scene it
		/// builds itself; Unity's is read-only).</summary>
		public static int loadedLevel { get; set; }

		/// <summary>The folder for saved data: the environment variable CLAWMACHINE_DATA, else
		/// ~/.clawmachine; read on every access and created if missing.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("CLAWMACHINE_DATA");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".clawmachine");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>Reports "load scene N" now; the scene is replaced at the end of the frame (EngineHost.SceneLoader).</summary>
		public static void LoadLevel(int index)
		{
			EngineHost.Log("load scene " + index);
			World.pendingLoad = index;
		}

		public static void OpenURL(string url)
		{
			EngineHost.Log("open url: " + url);
		}
	}
}
