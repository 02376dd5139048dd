/*
 * Touching this object destroys it together with the scene object named Hints; the other touch
 * callbacks do nothing.
 */
using UnityEngine;

public class CarnivalModeBalloonHints : MonoBehaviour, ITouchable2D {

	private GameObject hintsGameObj;
	// Use this for initialization
	void Start () {
		hintsGameObj = GameObject.Find("Hints");
	}
	
	public void OnTouchBegan (Vector2 point)
	{
		Destroy(hintsGameObj);
		Destroy(gameObject);
	}
	
	public void OnTouchEnded ()
	{}
	
	public void OnTouchMoved (Vector2 point)
	{}
	
	public void OnTouchStayed (Vector2 point)
	{}
	
	public void OnTouchEndedAnywhere ()
	{}
	
	public void OnTouchMovedAnywhere (Vector2 point)
	{}
	
	public void OnTouchStayedAnywhere ()
	{}
}
