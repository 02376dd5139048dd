/*
 * Turns the command-line arguments into a loaded scene and each typed command into engine frames,
 * touches, key presses or pause changes. Everything printed meanwhile collects in a buffer that
 * Run returns and empties. Open reads an optional seed, picks the build index, resets the engine
 * host and points its log at this session, then loads the scene and runs one frame. Tap and hold
 * find objects by name or hierarchy path and press them with one finger, one frame per touch
 * phase. Show lists what is visible, then names the claw's and game's states by reflection. Guard
 * turns any exception into one "error:" line, so a bad command never ends the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

// One run of the host: a scene, and the commands typed at it turned into frames, touches and keys.
public class Session
{
	public const string COMMANDS = "commands: tap NAME, tapat X Y, hold NAME SECONDS, wait SECONDS, key escape, background, foreground, show, quit";

	public const string USAGE = "usage: dotnet run --project host -- start|howto|gashapon|game MODE LEVEL [--seed N]\n" + COMMANDS;

	private const int DEFAULT_SEED = 1;

	/// <summary>
	/// Filled by Print, which is also the engine's log, and emptied by each Run.
	/// </summary>
	private StringBuilder output = new StringBuilder();

	// Same args as the command line; throws ArgumentException (with the usage) on bad ones.
	public static Session Open(string[] args)
	{
		List<string> words = new List<string>(args);
		int seed = DEFAULT_SEED;
		// The seed and its value are cut out before the scene words are matched, so "game 2 3
		// --seed 7" leaves "game 2 3" with seed 7.
		int at = words.IndexOf("--seed");
		if (at >= 0)
		{
			if (at + 1 >= words.Count || !int.TryParse(words[at + 1], out seed))
			{
				throw new ArgumentException(USAGE);
			}
			words.RemoveRange(at, 2);
		}
		int mode = 0;
		int level = 0;
		int index = SceneIndex(words, ref mode, ref level);

		Session session = new Session();
		EngineHost.Reset();
		// Hooked up before the scene loads, so anything logged while it builds lands in this
		// session's output.
		EngineHost.Log = session.Print;
		GameModeAndLevel.current = null;
		EngineHost.Seed(seed);
		EngineHost.SceneLoader = Scenes.Load;
		// Errors while building the scene or in its first frame become printed lines, and Open
		// still returns the session.
		session.Guard(() =>
		{
			if (mode > 0)
			{
				GameModeAndLevel.current.setCurrentMode(mode);
				GameModeAndLevel.current.setCurrentLevel(level);
			}
			Scenes.Load(index);
			EngineHost.Frame();
		});
		return session;
	}

	private static int SceneIndex(List<string> words, ref int mode, ref int level)
	{
		if (words.Count == 1 && words[0] == "start")
		{
			return 1;
		}
		if (words.Count == 1 && words[0] == "howto")
		{
			return 2;
		}
		if (words.Count == 1 && words[0] == "gashapon")
		{
			return 4;
		}
		// Both numbers must be in range; the index is 5 + mode, so "game 3 2" loads index 8, which
		// Scenes.Load turns back into mode 3.
		if (words.Count == 3 && words[0] == "game" && int.TryParse(words[1], out mode) && int.TryParse(words[2], out level)
			&& mode >= 1 && mode <= GameModeAndLevel.NUM_OF_GAME_MODES && level >= 1 && level <= GameMode.NUM_OF_LEVELS)
		{
			return 5 + mode;
		}
		throw new ArgumentException(USAGE);
	}

	// Runs one command line; returns every line printed meanwhile (an empty line only collects what is pending).
	public string Run(string command)
	{
		// Empty words are dropped, so extra spaces are harmless; a blank line runs nothing and
		// only returns what is pending, as Main's first Run("") does.
		List<string> words = new List<string>(command.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		if (words.Count > 0)
		{
			Guard(() => Do(words));
		}
		string text = output.ToString();
		output.Clear();
		return text;
	}

	private void Do(List<string> words)
	{
		// Every word after the command, joined by single spaces, so "tap Start Button" looks for
		// "Start Button".
		string name = string.Join(" ", words.GetRange(1, words.Count - 1));
		switch (words[0])
		{
			case "tap":
				Tap(Centre(name));
				break;
			case "tapat":
				Tap(new Vector2(Number(words, 1), Number(words, 2)));
				break;
			case "hold":
				// The last word is the seconds and the words between are the name: "hold Left
				// Arrow 0.5" holds "Left Arrow" for 0.5 s.
				Hold(Centre(string.Join(" ", words.GetRange(1, words.Count - 2))), Number(words, words.Count - 1));
				break;
			case "wait":
				EngineHost.Run(Number(words, 1));
				break;
			case "key":
				if (name != "escape")
				{
					throw new ArgumentException("unknown key " + name);
				}
				EngineHost.SetKeyDown(KeyCode.Escape);
				EngineHost.Frame();
				break;
			case "background":
			case "foreground":
				EngineHost.ApplicationPause(words[0] == "background");
				EngineHost.Frame();
				break;
			case "show":
				Show();
				break;
			// Nothing to do here; Main leaves its loop after printing this line's output.
			case "quit":
				break;
			default:
				throw new ArgumentException("unknown command " + words[0] + "; " + COMMANDS);
		}
	}

	private static float Number(List<string> words, int i)
	{
		float n;
		// Index 0 is the command itself; the invariant culture makes "0.5" parse the same on every
		// locale.
		if (i < 1 || i >= words.Count || !float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n))
		{
			throw new ArgumentException("a number is missing");
		}
		return n;
	}

	private void Tap(Vector2 point)
	{
		Press(point, TouchPhase.Began);
		Press(point, TouchPhase.Ended);
	}

	private void Hold(Vector2 point, float seconds)
	{
		Press(point, TouchPhase.Began);
		// Began, then round(seconds / FRAME) stationary frames, then Ended; a hold of 0 seconds
		// acts as a tap.
		for (int i = 0; i < Mathf.RoundToInt(seconds / EngineHost.FRAME); i++)
		{
			Press(point, TouchPhase.Stationary);
		}
		Press(point, TouchPhase.Ended);
	}

	private static void Press(Vector2 point, TouchPhase phase)
	{
		Touch touch = new Touch();
		touch.position = point;
		touch.phase = phase;
		touch.fingerId = 0;
		EngineHost.SetTouches(touch);
		EngineHost.Frame();
	}

	// The centre of the first active object with that name or path: its box's centre, else its position.
	private static Vector2 Centre(string name)
	{
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			string path = Path(go);
			// Matches the whole path or a tail starting at a "/", so "Claw" finds "Machine/Claw"
			// but not "Machine/BigClaw"; the first match in scene order wins.
			if (go.activeInHierarchy && (path == name || path.EndsWith("/" + name)))
			{
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				return box != null ? box.bounds.center : go.transform.position;
			}
		}
		throw new ArgumentException("no object " + name);
	}

	private static string Path(GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent)
		{
			path = t.gameObject.name + "/" + path;
		}
		return path;
	}

	// The screen: what shows, where, with which sprite or text; then the claw's and the game's state.
	private void Show()
	{
		string claw = null;
		string game = null;
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
			SpriteRenderer rend = go.GetComponent<SpriteRenderer>();
			string what = null;
			if (text != null)
			{
				// Newlines are escaped so each object stays on one line; a Text wins over a sprite
				// on the same object.
				what = "\"" + text.text.Replace("\n", "\\n") + "\"";
			}
			else if (rend != null && rend.enabled)
			{
				what = rend.sprite != null ? rend.sprite.name : "(no sprite)";
			}
			if (what != null)
			{
				Vector3 p = go.transform.position;
				Print(Path(go) + " (" + Round(p.x) + ", " + Round(p.y) + ") " + what);
			}
			if (go.GetComponent<StartClaw>() != null)
			{
				claw = StateName(typeof(StartClaw), "CLAW_STATE_", go.GetComponent<StartClaw>().state);
			}
			if (go.GetComponent<UFOCatcherClaw>() != null)
			{
				claw = StateName(typeof(UFOCatcherClaw), "CLAW_STATE_", go.GetComponent<UFOCatcherClaw>().state);
			}
			if (go.GetComponent<UFOCatcherGameMode>() != null)
			{
				game = StateName(typeof(UFOCatcherGameMode), "UFO_GAME_STATE_", go.GetComponent<UFOCatcherGameMode>().getGameState());
			}
		}
		if (claw != null)
		{
			Print("claw: " + claw);
		}
		if (game != null)
		{
			Print("game: " + game);
		}
	}

	private static string Round(float f)
	{
		// Adding 0.0 turns a negative zero into a plain one, so a value like -0.001 prints "0.00",
		// not "-0.00".
		return (Math.Round(f, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
	}

	// The name of the static int PREFIX_xxx that holds value: "sleep", "move", "gameover"...
	private static string StateName(Type type, string prefix, int value)
	{
		// For UFOCatcherClaw and state 2, CLAW_STATE_MOVE matches and "move" is returned; with no
		// match the number itself is printed.
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			if (f.Name.StartsWith(prefix) && f.FieldType == typeof(int) && (int)f.GetValue(null) == value)
			{
				return f.Name.Substring(prefix.Length).ToLowerInvariant();
			}
		}
		return value.ToString();
	}

	private void Print(string line)
	{
		output.Append(line).Append('\n');
	}

	// Anything a game script (or a bad command) throws becomes one "error: ..." line.
	private void Guard(Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			// Scripts called through reflection can come wrapped; the innermost exception's
			// message is the useful one.
			while (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			Print("error: " + e.Message);
		}
	}
}
