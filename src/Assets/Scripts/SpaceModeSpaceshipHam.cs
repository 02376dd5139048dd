/*
 * Flies the spaceship along a repeating loop of three diagonal passes once the game mode reaches
 * its play state. Update polls the state until play begins. flightDelay then waits 9.5 seconds and
 * starts one pass picked at random. Each pass tilts the ship, sets "Fly", glides between two fixed
 * points, undoes the tilt, sets "Idle", waits, and then starts the next pass. The order 1, 2, 3, 1
 * repeats for the life of the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeSpaceshipHam : MonoBehaviour {
	private Animator anim;
	private Vector2 point1, point2, point3, point4, point5, point6;
    private UFOCatcherGameMode gameModeRef;
	/// <summary>
	/// Set when play begins so the flight coroutine is started only once, not on every frame of the
	/// play state.
	/// </summary>
	private bool isStarted;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		point1 = new Vector2(-16.1f, -16.0f);
		point2 = new Vector2(14.5f, 16.0f);
		point3 = new Vector2(25.1f, -7.1f);
		point4 = new Vector2(-17.0f, 16.0f);
		point5 = new Vector2(-24.5f, -5.0f);
		point6 = new Vector2(24.5f, 2.0f);
        GameObject gameMode = GameObject.Find("GameMode");
        gameModeRef = gameMode.GetComponent<UFOCatcherGameMode>();
	}

	// Update is called once per frame
	void Update () {
		if (!isStarted)
		{
			if (gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY)
			{
				isStarted = true;
				StartCoroutine(flightDelay());
			}
		}
	}

	IEnumerator flightDelay()
	{
		yield return new WaitForSeconds(9.5f);
		// Gives 0, 1 or 2, so each of the three passes is equally likely to come first.
		int start = Random.Range(0, 3);
		if (start == 0)
		{
			StartCoroutine(flight1());
		}
		else if (start == 1)
		{
			StartCoroutine(flight2());
		}
		else
		{
			StartCoroutine(flight3());
		}
	}

	IEnumerator flight1()
	{
		transform.Rotate(0.0f, 0.0f, -50.0f);
		anim.SetTrigger("Fly");
		yield return StartCoroutine(MoveObject(transform, point1, point2, 8.8f));
		anim.SetTrigger("Idle");
		transform.Rotate(0.0f, 0.0f, 50.0f);
		yield return new WaitForSeconds(10.5f);
		StartCoroutine(flight2());
	}

	IEnumerator flight2()
	{
		transform.Rotate(0.0f, 0.0f, 58.0f, Space.World);
		anim.SetTrigger("Fly");
		yield return StartCoroutine(MoveObject(transform, point3, point4, 9.1f));
		anim.SetTrigger("Idle");
		transform.Rotate(0.0f, 0.0f, -58.0f);
		yield return new WaitForSeconds(12.0f);
		StartCoroutine(flight3());
	}

	IEnumerator flight3()
	{
		transform.Rotate(0.0f, 0.0f, -67.0f, Space.World);
		anim.SetTrigger("Fly");
		yield return StartCoroutine(MoveObject(transform, point5, point6, 7.8f));
		anim.SetTrigger("Idle");
		transform.Rotate(0.0f, 0.0f, 67.0f);
		yield return new WaitForSeconds(14.0f);
		StartCoroutine(flight1());
	}

	IEnumerator MoveObject(Transform thisTransform, Vector2 startPos, Vector2 endPos, float time)
	{
		// i grows by deltaTime / time each frame, so with time 8.8 it reaches 1 after about 8.8
		// seconds. The last step can overshoot 1, and Vector2.Lerp clamps that to endPos.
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
