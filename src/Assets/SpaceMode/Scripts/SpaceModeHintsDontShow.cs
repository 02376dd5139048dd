/*
 * Toggles whether a space-mode hint appears on later visits. Each touch flips the stored
 * PlayerPrefs flag between enabled and disabled. The renderer is shown only when a touch disables
 * the flag, so it acts as a check mark. It always starts hidden in Start.
 */
using UnityEngine;

public class SpaceModeHintsDontShow : MonoBehaviour, ITouchable2D {

	public int hintNum;

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled = false;
	}

	public void OnTouchBegan(Vector2 point){
		// hintNum 1 selects SpaceModeHint1; any other value selects SpaceModeHint2, which
		// SpaceModeHints reads from level 7 up.
		if( hintNum == 1 ){
			if( PlayerPrefs.GetString( "SpaceModeHint1" ).Equals( "enabled" ) ){
				PlayerPrefs.SetString( "SpaceModeHint1", "disabled" );
				GetComponent<Renderer>().enabled = true;
			} else {
				PlayerPrefs.SetString( "SpaceModeHint1", "enabled" );
				GetComponent<Renderer>().enabled = false;
			}
		} else {
			if( PlayerPrefs.GetString( "SpaceModeHint2" ).Equals( "enabled" ) ){
				PlayerPrefs.SetString( "SpaceModeHint2", "disabled" );
				GetComponent<Renderer>().enabled = true;
			} else {
				PlayerPrefs.SetString( "SpaceModeHint2", "enabled" );
				GetComponent<Renderer>().enabled = false;
			}
		}

		
	}
		
	public void OnTouchEnded(){
		
	}
	
	public void OnTouchMoved(Vector2 point){
		
	}
	
	public void OnTouchStayed(Vector2 point){
		
	}
	
	public void OnTouchEndedAnywhere(){
		
	}
	
	public void OnTouchMovedAnywhere(Vector2 point){
		
	}
	
	public void OnTouchStayedAnywhere(){
		
	}

}
