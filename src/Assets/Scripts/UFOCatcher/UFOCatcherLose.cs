using UnityEngine;

public class UFOCatcherLose : MonoBehaviour 
{
	//references
	private UFOCatcherGameMode gameModeRef;

	// Use this for initialization
	void Start () 
	{
		GameObject g = GameObject.Find("GameMode");
		gameModeRef = g.GetComponent<UFOCatcherGameMode>();
		show ();
	}
	
	/// <summary>
	/// Mode and level are used minus one as indices, so both must be at least one.
	/// </summary>
	private void show ()
	{
		//setscore of gamemode to "not winning"
		GameModeAndLevel.current.gameModes[GameModeAndLevel.current.getCurrentMode() - 1].setScore(GameModeAndLevel.current.getCurrentLevel() - 1, 0);
		SaveLoad.Save();
		gameModeRef.playGameOverSound();
	}

}
