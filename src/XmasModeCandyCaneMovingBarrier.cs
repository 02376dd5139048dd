/*
 * Sets a moving-platform barrier up as the Christmas candy cane: Start gives the base class its
 * width, height and left and right speeds, then runs the base Start.
 */
using UnityEngine;

public class XmasModeCandyCaneMovingBarrier : UFOCatcherMovingPlatformBarrier {
	public static float CANDY_CANE_WIDTH = 3.125f;
	public static float CANDY_CANE_HEIGHT = 0.5f;

	public static float CANDY_CANE_MINX = -2.85f;
	public static float CANDY_CANE_MAXX = 14.95f;

	public static float CANDY_CANE_SPEED = 2.3f;

	// Use this for initialization
	public override void Start() {
		width = CANDY_CANE_WIDTH;
		height = CANDY_CANE_HEIGHT;

		speedRight = new Vector2( CANDY_CANE_SPEED, 0f);
		speedLeft = new Vector2(-CANDY_CANE_SPEED, 0f);

		// The base Start runs after these assignments, so any use it makes of them sees the
		// candy-cane values.
		base.Start();
	}
}
