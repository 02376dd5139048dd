/*
 * Runs power-ups for one claw-machine round. Start decides once whether this round spawns any, and
 * generatePowerUps spawns them on request. The catch methods credit the saved counts and refresh
 * the buttons. The class also holds the pressed flag shared by the three power-up buttons. Spawned
 * objects are tracked in powerUpsList, and each caught power-up removes itself from it.
 * getAnyButtonPressed also reports a press whenever the game is not in its play state.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerUpsMenu : MonoBehaviour {
	
	/// <summary>
	/// generatePowerUps picks indices 0 to 2, so this array needs at least three prefabs.
	/// </summary>
	public GameObject[] powerUps;
	public List<GameObject> powerUpsList = new List<GameObject>();
	
	private LifePowerUpButton lifeButtonRef;
	private StopJumblerPowerUpButton stopButtonRef;
	private TransparentClawPowerUpButton transparentButtonRef; 
	
	private UFOCatcherGameMode gameModeRef;
	
	private bool anyButtonPressed;
	private bool shouldGeneratePowerUps;
	
	private int level;
	
	private int lifePowerUpsCaught;
	private int stopPowerUpsCaught;
	private int transparentPowerUpsCaught;

	private int luckyNum;

	// Use this for initialization
	private void Start () {
		// The buttons and the game mode are found by scene name or path, so those objects must
		// exist when Start runs.
		GameObject lifeButtonRefObj = GameObject.Find("PowerUps/LifePowerUp");
		lifeButtonRef = lifeButtonRefObj.GetComponent<LifePowerUpButton>();
		
		GameObject stopButtonRefObj = GameObject.Find("PowerUps/StopPowerUp");
		stopButtonRef = stopButtonRefObj.GetComponent<StopJumblerPowerUpButton>();
		
		GameObject transparentButtonRefObj = GameObject.Find("PowerUps/TransparentPowerUp");
		transparentButtonRef = transparentButtonRefObj.GetComponent<TransparentClawPowerUpButton>();
		
		GameObject gameModeObj = GameObject.Find("GameMode");
		gameModeRef = gameModeObj.GetComponent<UFOCatcherGameMode>();
		
		level = GameModeAndLevel.current.getCurrentLevel();
		// Random.Range with ints excludes the upper bound, so luckyNum is 1 to 10.
		luckyNum = Random.Range(1, 11);

		
		// Below level 6, power-ups spawn when luckyNum is 1 to 5, a 5 in 10 chance. From level 6
		// on, they spawn on 5 to 10, a 6 in 10 chance.
		if(level < 6){
			if(luckyNum < 6){
				shouldGeneratePowerUps = true;
			}
		}else{
			if(luckyNum > 4){
				shouldGeneratePowerUps = true;
			}
		}
	}
	
	/// <summary>
	/// Does nothing unless Start chose to spawn. Below level 6 one random prefab is placed, and
	/// from level 6 on two are placed, so duplicates can happen. Each goes at a random x from -2.5
	/// to 15.1 and a fixed y of -3.2.
	/// </summary>
	public void generatePowerUps(){
		if(shouldGeneratePowerUps){
			if(level < 6){
				int powerUpNum = Random.Range(0,3);
				powerUpsList.Add((GameObject) Instantiate(powerUps[powerUpNum], new Vector2(Random.Range(-2.5f,15.1f), -3.2f), transform.rotation));
			}else if(level >= 6){
				for(int i=0; i< 2; i++){
					int powerUpNum = Random.Range(0,3);
					powerUpsList.Add((GameObject) Instantiate(powerUps[powerUpNum], new Vector2(Random.Range(-2.5f,15.1f), -3.2f), transform.rotation));
				}
			}
		}
	}
	
	public void caughtLifePowerUp(){
		GameModeAndLevel.current.powerUps.increaseCount(PowerUps.POWERUP_LIFE);
		lifeButtonRef.updateText();
		
		// The game is saved right after each catch so the raised count persists.
		SaveLoad.Save();
	}
	
	public void caughtStopPowerUp(){
		GameModeAndLevel.current.powerUps.increaseCount(PowerUps.POWERUP_STOP_JUMBLER);
		stopButtonRef.updateText();
		
		SaveLoad.Save();
	}
	
	public void caughtTransparentPowerUp(){
		GameModeAndLevel.current.powerUps.increaseCount(PowerUps.POWERUP_TRANSPARENT_CLAW);
		transparentButtonRef.updateText();
		
		SaveLoad.Save();
	}
	
	/// <summary>
	/// Outside the play state this returns true, which turns every power-up button off.
	/// </summary>
	public bool getAnyButtonPressed(){
		if(gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY){
			return anyButtonPressed;
		}
		return true;
	}
	
	public void buttonPressed(){
		anyButtonPressed = true;
		gameModeRef.playButtonPressSound();
	}
	
	public void buttonReleased(){
		anyButtonPressed = false;
	}

	public void playPowerUpSound () {
		gameModeRef.playPowerUpSound ();
	}
}
