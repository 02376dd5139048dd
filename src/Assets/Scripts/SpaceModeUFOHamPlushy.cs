/*
 * Moves a plushy back and forth through five fixed points, alternating between y -0.5 and -3.8,
 * until it is caught. Start sets the points and runs moveRightToLeft, which walks four 1.8-second
 * legs and then starts moveLeftToRight. moveLeftToRight does the reverse and then starts
 * moveRightToLeft again. Once the state is STATE_CAUGHT, Update stops all coroutines, freezing the
 * motion where the plushy was grabbed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeUFOHamPlushy : UFOCatcherPlushy {
	private Vector2 point1, point2, point3, point4, point5;

	// Use this for initialization
	public override void Start () {
		base.Start();
        jumbleOn = false;
		// The points are 4.1 to 4.2 units apart in x and 3.3 in y, so each leg covers about 5.3
		// units in 1.8 seconds.
		point1 = new Vector2(14.393752f, -0.5f);
		point2 = new Vector2(10.193752f, -3.8f);
		point3 = new Vector2(6.0937524f, -0.5f);
		point4 = new Vector2(1.9937525f, -3.8f);
		point5 = new Vector2(-2.1062474f, -0.5f);
        StartCoroutine(moveRightToLeft());
	}
	
    // Update is called once per frame
    public override void Update()
	{
        base.Update();
		if(state == UFOCatcherPlushy.STATE_CAUGHT)
        {
            StopAllCoroutines();
        }
	}

	IEnumerator moveRightToLeft()
	{
		yield return StartCoroutine(MoveObject(transform, point1, point2, 1.8f));
		yield return StartCoroutine(MoveObject(transform, point2, point3, 1.8f));
		yield return StartCoroutine(MoveObject(transform, point3, point4, 1.8f));
		yield return StartCoroutine(MoveObject(transform, point4, point5, 1.8f));
		StartCoroutine(moveLeftToRight());
	}

	IEnumerator moveLeftToRight()
	{
		yield return StartCoroutine(MoveObject(transform, point5, point4, 1.8f));
        yield return StartCoroutine(MoveObject(transform, point4, point3, 1.8f));
        yield return StartCoroutine(MoveObject(transform, point3, point2, 1.8f));
        yield return StartCoroutine(MoveObject(transform, point2, point1, 1.8f));
        StartCoroutine(moveRightToLeft());
	}

	IEnumerator MoveObject(Transform thisTransform, Vector2 startPos, Vector2 endPos, float time)
	{
		// i reaches 1 after about time seconds, and Vector2.Lerp clamps the final overshoot to
		// endPos.
		float i = 0.0f;
		float rate = 1.0f / time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector2.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
