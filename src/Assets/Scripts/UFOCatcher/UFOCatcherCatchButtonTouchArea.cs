/*
 * A touch that begins on the catch button calls clawRef.catchPrize and lights the highlight
 * sprite. This happens only while the game mode is in its play state and the claw is in
 * CLAW_STATE_MOVE. The highlight starts hidden. It is turned off when the touch ends on the
 * button, ends anywhere, or moves anywhere.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UFOCatcherCatchButtonTouchArea : MonoBehaviour, ITouchable2D {
    private UFOCatcherClaw clawRef;
    private UFOCatcherGameMode gameModeRef;
    private SpriteRenderer catchHighlight;
    
	// Use this for initialization
	void Start () {
        GameObject claw = GameObject.Find("Claw");
        clawRef = claw.GetComponent<UFOCatcherClaw>();
        GameObject gameMode = GameObject.Find("GameMode");
        gameModeRef = gameMode.GetComponent<UFOCatcherGameMode>();
        // The path form finds the CatchHighlight child under the object named CatchButton.
        GameObject catchHighlightHolder = GameObject.Find("CatchButton/CatchHighlight");
        catchHighlight = catchHighlightHolder.GetComponent<SpriteRenderer>();
        catchHighlight.enabled = false;
    }

    public void OnTouchBegan(Vector2 point)
    {
        // Touches outside the play state, or while the claw is in any state but CLAW_STATE_MOVE,
        // are ignored and leave the highlight off.
        if(gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY)
        {
            if (clawRef.state == UFOCatcherClaw.CLAW_STATE_MOVE)
            {
                clawRef.catchPrize();
                catchHighlight.enabled = true;
            }
        }
    }

    public void OnTouchEnded()
    {
        catchHighlight.enabled = false;
    }

    public void OnTouchMoved(Vector2 point)
    {
        
    }

    public void OnTouchStayed(Vector2 point)
    {
        
    }

    public void OnTouchEndedAnywhere()
    {
        catchHighlight.enabled = false;
    }

    public void OnTouchMovedAnywhere(Vector2 point)
    {
        catchHighlight.enabled = false;
    }

    public void OnTouchStayedAnywhere()
    {
        
    }
}
