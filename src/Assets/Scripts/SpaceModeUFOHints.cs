/*
 * A hint that destroys itself on the first touch that begins on it. The other ITouchable2D
 * callbacks are empty, so moves, stays and ends are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeUFOHints : MonoBehaviour, ITouchable2D {
	// Use this for initialization
	void Start () {
		
	}

	public void OnTouchBegan(Vector2 point)
    {
        Destroy(gameObject);
    }

    public void OnTouchEnded()
    {
        
    }

    public void OnTouchMoved(Vector2 point)
    {
        
    }

    public void OnTouchStayed(Vector2 point)
    {
        
    }

    public void OnTouchEndedAnywhere()
    {
        
    }

    public void OnTouchMovedAnywhere(Vector2 point)
    {
        
    }

    public void OnTouchStayedAnywhere()
    {
        
    }
}
