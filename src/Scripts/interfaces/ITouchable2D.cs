/*
 * TouchLogic2D calls these methods on a hit object. The Anywhere variants run once the watched
 * finger has left the object.
 */
using UnityEngine;

public interface ITouchable2D
{
	/// <summary>
	/// Began, Moved and Stayed receive the raycast hit's centroid. MovedAnywhere receives the
	/// finger's world point.
	/// </summary>
	void    OnTouchBegan  		(Vector2 point);
	void    OnTouchEnded   		();
	void    OnTouchMoved   		(Vector2 point);
	void    OnTouchStayed       (Vector2 point);
	
	void    OnTouchEndedAnywhere();
	void    OnTouchMovedAnywhere(Vector2 point);
	void    OnTouchStayedAnywhere();
}
