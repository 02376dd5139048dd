/*
 * Shows a sprite for the current gravity and keeps it hidden until the game mode reports the play
 * state. The three static constants double as indexes into gravityMessageSprites.
 */
using UnityEngine;

public class SpaceModeGravityMessage : MonoBehaviour {

	public Sprite[] gravityMessageSprites;

	public static int EARTH_GRAVITY = 0;
	public static int MOON_GRAVITY = 1;
	public static int ZERO_GRAVITY = 2;

	private SpriteRenderer rend;
	private UFOCatcherGameMode gameModeRef;
	private int gravity;

	// Use this for initialization
	void Start () {
		rend = GetComponent<SpriteRenderer>();
		GameObject obj = GameObject.Find( "GameMode" );
		gameModeRef = obj.GetComponent<UFOCatcherGameMode>();

		rend.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		//show gravity messages
		if( !rend.enabled && gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY ){
			rend.enabled = true;
		}
	}

	/// <summary>
	/// pGravity must be a valid index into gravityMessageSprites; for example, MOON_GRAVITY = 1
	/// picks the second sprite.
	/// </summary>
	public void setGravityMessage( int pGravity ){
		gravity = pGravity;
		rend.sprite = gravityMessageSprites[pGravity];
	}

	public int getGravity(){
		return gravity;
	}
}
