/*
 * A moving dish barrier for restaurant mode, with a fixed dish size and a speed that can be
 * changed at run time.
 */
using UnityEngine;

public class RestaurantModeDishBarrier : UFOCatcherMovingPlatformBarrier {	
	public static float DISH_WIDTH = 3.15f;
	public static float DISH_HEIGHT = 0.52f;
	
	public static float DISH_MINX = -2.85f;
	public static float DISH_MAXX = 14.95f;

	public static float TOP_SPEED = 2.3f;
	public static float LOW_SPEED = 1.6f;

	// Use this for initialization
	public override void Start() {
		// Size and speeds are set before base.Start runs, and the speed starts at TOP_SPEED.
		width = DISH_WIDTH;
		height = DISH_HEIGHT;

		speedRight = new Vector2( TOP_SPEED, 0f);
		speedLeft = new Vector2(-TOP_SPEED, 0f);

		base.Start();
	}


	/// <summary>
	/// Sets the same speed in both directions; for example, a pSpeed of 1.6 gives 1.6 to the right
	/// and -1.6 to the left, so pass a positive value.
	/// </summary>
	public void setSpeed(float pSpeed){
		speedRight = new Vector2( pSpeed, 0f);
		speedLeft = new Vector2(-pSpeed, 0f);
	}
}
