/*
 * Instantiates one or two Ferris wheels at y -2.1 at the given x positions and keeps a reference
 * to each. startWheelN starts a wheel after one second, and rotateWheelN sets it at once.
 * make1Wheel leaves ferrisWheel2 unset, so the wheel 2 methods need make2Wheels first.
 */
using UnityEngine;
using System.Collections;

public class CarnivalModeFerrisWheelGenerator : MonoBehaviour {

	public GameObject ferrisWheel;

	private CarnivalModeFerrisWheel ferrisWheel1;
	private CarnivalModeFerrisWheel ferrisWheel2;
	// Use this for initialization
	void Start () {
	
	}
	
	public void make1Wheel(float position)
	{
		// make1Wheel only sets ferrisWheel1.
		GameObject temp1 = Instantiate(ferrisWheel, new Vector3(position,-2.1f,0) ,transform.rotation) as GameObject;
		ferrisWheel1 = temp1.GetComponent<CarnivalModeFerrisWheel>();
	}
	
	public void make2Wheels(float position1, float position2)
	{
		GameObject temp1 = Instantiate(ferrisWheel, new Vector3(position1,-2.1f,0) ,transform.rotation) as GameObject;
		ferrisWheel1 = temp1.GetComponent<CarnivalModeFerrisWheel>();
		GameObject temp2 = Instantiate(ferrisWheel, new Vector3(position2,-2.1f,0) ,transform.rotation) as GameObject;
		ferrisWheel2 = temp2.GetComponent<CarnivalModeFerrisWheel>();
	}
	
	public void startWheel1(float speed)
	{
		StartCoroutine(wheelDelay1(speed));
	}
	
	public void startWheel2(float speed)
	{
		StartCoroutine(wheelDelay2(speed));
	}
	
	public void rotateWheel1(float speed)
	{
		ferrisWheel1.rotate(speed);
	}
	
	public void rotateWheel2(float speed)
	{
		ferrisWheel2.rotate(speed);
	}
	
	IEnumerator wheelDelay1(float speed)
	{
		// A one-second delay before rotation, matching the carousel start.
		yield return new WaitForSeconds(1f);
		ferrisWheel1.rotate(speed);
	}
	
	IEnumerator wheelDelay2(float speed)
	{
		yield return new WaitForSeconds(1f);
		ferrisWheel2.rotate(speed);
	}
}
