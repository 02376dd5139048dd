/*
 * Shows the level number as "LEVEL: n" in a UI text found at Start, tinting it yellow in mode 4
 * and carnival mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class UFOCatcherLevel : MonoBehaviour 
{

	private Text levelText;

	// Use this for initialization
	void Start () 
	{
		GameObject g = GameObject.Find("Level/Canvas/Text");
		levelText = g.GetComponent<Text>();
	}
	
	public void show(int pLevel)
	{
		if(GameModeAndLevel.current.getCurrentMode() == 4 || GameModeAndLevel.current.getCurrentMode() == GameModeAndLevel.GAME_MODE_CARNIVAL)
		{
			levelText.color = new Color(1.0f,0.949f,0);
		}
		levelText.text = "LEVEL: " + pLevel;
	}
}
