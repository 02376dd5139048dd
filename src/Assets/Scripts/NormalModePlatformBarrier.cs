using UnityEngine;

/// <summary>
/// Moving platform with a fixed size and top speed whose speed can be changed while running.
/// </summary>
public class NormalModePlatformBarrier :  UFOCatcherMovingPlatformBarrier {
	
	public static float PLATFORM_WIDTH = 3.16f;
	public static float PLATFORM_HEIGHT = 0.74f;
	
	public static float PLATFORM_MINX = -2.84f;
	public static float PLATFORM_MAXX = 14.94f;
	
	public static float TOP_SPEED = 2.3f;
	public static float LOW_SPEED = 1.6f;

	// Use this for initialization
	public override void Start () {
		
		// Set before base.Start, so the base class starts with these values.
		width = PLATFORM_WIDTH;
		height = PLATFORM_HEIGHT;
		speedRight = new Vector2(TOP_SPEED, 0.0f);
		speedLeft = new Vector2(-TOP_SPEED, 0.0f);
		
		base.Start ();
		
	}
	
	public void setSpeed(float pSpeed){
		
		// Right and left speeds stay mirrored: setSpeed(1.6f) gives (1.6, 0) and (-1.6, 0).
		speedRight = new Vector2 (pSpeed, 0.0f);
		speedLeft = new Vector2 (-pSpeed, 0.0f);
		
	}
	
}
