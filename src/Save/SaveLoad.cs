/*
 * Writes GameModeAndLevel.current as JSON to savedGames.json in the data folder and reads it back.
 */
using UnityEngine;
using System.IO;
using System.Text.Json;

public static class SaveLoad {

	public static string FILE_NAME = "savedGames.json";

	/// <summary>
	/// IncludeFields is needed because the save classes keep their data in public fields, which
	/// System.Text.Json skips by default.
	/// </summary>
	private static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	public static void Save() {
		// Each save replaces the whole file.
		File.WriteAllText(Application.persistentDataPath + "/" + FILE_NAME, JsonSerializer.Serialize(GameModeAndLevel.current, options));
	}

	//a new game when nothing is saved
	public static GameModeAndLevel Load() {
		string path = Application.persistentDataPath + "/" + FILE_NAME;
		if(File.Exists(path)) {
			return JsonSerializer.Deserialize<GameModeAndLevel>(File.ReadAllText(path), options);
		}
		return new GameModeAndLevel();
	}
}
