/*
 * Each physics step while moving, turns the wheel body by speed degrees per second. It then moves
 * the four seat bodies onto their anchor points and shifts each seat's plushy by how far its
 * anchor moved since the last step. The sign of speed sets the turning direction, and stop freezes
 * the wheel without resetting the stored positions.
 */
using UnityEngine;

public class CarnivalModeFerrisWheel : MonoBehaviour {

	public static int FERRIS_WHEEL_MOVE = 1;
	public static int FERRIS_WHEEL_STOP = 0;
	public static float FERRIS_WHEEL_SPEED_LOW_CW = 15f;
	public static float FERRIS_WHEEL_SPEED_MED_CW = 30f;
	public static float FERRIS_WHEEL_SPEED_HIGH_CW = 40f;
	public static float FERRIS_WHEEL_SPEED_LOW_CCW = -15f;
	public static float FERRIS_WHEEL_SPEED_MED_CCW = -30f;
	public static float FERRIS_WHEEL_SPEED_HIGH_CCW = -40f;

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject wheel;
	public GameObject seat1;
	public GameObject seat2;
	public GameObject seat3;
	public GameObject seat4;
	
	/// <summary>
	/// Anchor positions from the previous moving step; they are seeded in Start so the first
	/// difference is measured from there.
	/// </summary>
	private Vector3 lastPoint1;
	private Vector3 lastPoint2;
	private Vector3 lastPoint3;
	private Vector3 lastPoint4;
	
	private Vector3 point1Diff;
	private Vector3 point2Diff;
	private Vector3 point3Diff;
	private Vector3 point4Diff;
	
	
	private float speed;
	private int state;
	// Use this for initialization
	void Start () {
	
		lastPoint1 = point1.transform.position;
		lastPoint2 = point2.transform.position;
		lastPoint3 = point3.transform.position;
		lastPoint4 = point4.transform.position;
	}
	
	void FixedUpdate()
	{
		if(state == FERRIS_WHEEL_MOVE)
		{
			// At speed 30 and a fixedDeltaTime of 0.02, the wheel turns 0.6 degrees per step.
			wheel.GetComponent<Rigidbody2D>().MoveRotation(wheel.GetComponent<Rigidbody2D>().rotation 
												+ speed * Time.fixedDeltaTime);
			
			// Differences are taken before the lastPoint fields are overwritten, so they are each
			// anchor's move over this step.
			point1Diff = point1.transform.position - lastPoint1;
			point2Diff = point2.transform.position - lastPoint2;
			point3Diff = point3.transform.position - lastPoint3;
			point4Diff = point4.transform.position - lastPoint4;
			
			seat1.GetComponent<Rigidbody2D>().MovePosition(point1.transform.position);
			seat2.GetComponent<Rigidbody2D>().MovePosition(point2.transform.position);
			seat3.GetComponent<Rigidbody2D>().MovePosition(point3.transform.position);
			seat4.GetComponent<Rigidbody2D>().MovePosition(point4.transform.position);
			
			seat1.GetComponent<CarnivalModeFerrisWheelSeat>().movePlushy(point1Diff);
			seat2.GetComponent<CarnivalModeFerrisWheelSeat>().movePlushy(point2Diff);
			seat3.GetComponent<CarnivalModeFerrisWheelSeat>().movePlushy(point3Diff);
			seat4.GetComponent<CarnivalModeFerrisWheelSeat>().movePlushy(point4Diff);
			
			// Saved only while moving; while stopped the anchors stay put, so no displacement
			// builds up.
			lastPoint1 = point1.transform.position;
			lastPoint2 = point2.transform.position;
			lastPoint3 = point3.transform.position;
			lastPoint4 = point4.transform.position;
		}
	}
	
	public void rotate(float pSpeed)
	{
		// Also used to change speed or direction on a wheel that is already turning.
		state = FERRIS_WHEEL_MOVE;
		speed = pSpeed;
	}
	
	public void stop()
	{
		state = FERRIS_WHEEL_STOP;
		speed = 0f;
	}
}
