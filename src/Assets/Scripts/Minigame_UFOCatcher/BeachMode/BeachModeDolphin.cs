/*
 * Animates a decorative dolphin that stays hidden until the game mode reports play. From then on
 * it leaps from a random spot every 12.5 seconds. Update starts the cycle once. setPositions picks
 * the start, peak and landing points. Splash or SplashLeft plays the matching animation triggers
 * and moves the dolphin through two MoveObject legs. Each run then picks new positions and starts
 * the next run, so one loop lasts for the object's lifetime.
 */
using UnityEngine;
using System.Collections;

public class BeachModeDolphin : MonoBehaviour 
{
	public Sprite[] dolphinSprites;
	private Animator anim;
	private SpriteRenderer rend;

	private UFOCatcherGameMode gameModeRef;

	private Vector2 start;
	private Vector2 middle;
	private Vector2 end;

	private int direction;

    /// <summary>
    /// Ensures the leap cycle is started only once, on the first frame in play state.
    /// </summary>
    private bool isStarted;

	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
		rend = GetComponent<SpriteRenderer>();

        rend.enabled = false;

        GameObject gameModeObj = GameObject.Find("GameMode");
        gameModeRef = gameModeObj.GetComponent<UFOCatcherGameMode>();
	}

    void Update()
    {
        if (!isStarted && gameModeRef.getGameState() == UFOCatcherGameMode.UFO_GAME_STATE_PLAY)
        {
            isStarted = true;
            setPositions();

            if (direction == 1)
            {
                StartCoroutine(Splash());
            }
            else
            {
                StartCoroutine(SplashLeft());
            }
        }
    }

	private void setPositions()
	{
        // x= -16.2 19
        // y=-1,2.7
        float x = UnityEngine.Random.Range(-16.2f, 19.0f);
		// The start point lies anywhere within x -16.2 to 19 and y -1 to 2.7.
		float y = UnityEngine.Random.Range(-1.0f, 2.7f);

		start = new Vector2(x, y);

		// The integer Range(0, 2) yields 0 or 1, giving each direction about half the time.
		int randomDirection = UnityEngine.Random.Range(0,2);

		if (randomDirection == 0)
		{
			direction = 1;
		}
		else
		{
			direction = -1;
		}

		// For example, x = 3, y = 0 and direction -1 give a peak of (1, 2.5) and a landing of (-1,
		// 0), an arc 4 wide and 2.5 high.
		middle = new Vector2(x + direction * 2, y + 2.5f);
		end = new Vector2(x + direction * 4, y);
	}

	private IEnumerator Splash()
    {
		yield return new WaitForSeconds(12.5f);

		transform.position = start;
		rend.enabled = true;
		anim.SetTrigger("ComeOut");

		yield return new WaitForSeconds(0.5f);

		// The dolphin is raised 1.2 after the emerge animation, so the first leg starts above the
		// start point.
		transform.position = new Vector2(transform.position.x, transform.position.y + 1.2f);

		anim.SetTrigger("Rotate");

		yield return StartCoroutine(MoveObject(transform, transform.position, middle, 0.6f));

		yield return StartCoroutine(MoveObject(transform, middle, end, 0.6f));

		// This nudges the dolphin 0.4 further in the leap direction before the dive animation.
		transform.position = new Vector2(transform.position.x + 0.4f, transform.position.y);

		anim.SetTrigger("GoBack");

		yield return new WaitForSeconds(0.3f);

		rend.enabled = false;

		setPositions();

		// Chaining a fresh coroutine keeps exactly one leap loop running.
		if (direction == 1)
		{
			StartCoroutine(Splash());
		}
		else
		{
			StartCoroutine(SplashLeft());
		}

	}

	private IEnumerator SplashLeft()
	{
		yield return new WaitForSeconds(12.5f);

		transform.position = start;
		rend.enabled = true;
		anim.SetTrigger("ComeOutL");

		yield return new WaitForSeconds(0.5f);

		transform.position = new Vector2(transform.position.x, transform.position.y + 1.2f);

		anim.SetTrigger("RotateL");

		yield return StartCoroutine(MoveObject(transform, transform.position, middle, 0.6f));

		yield return StartCoroutine(MoveObject(transform, middle, end, 0.6f));

		transform.position = new Vector2(transform.position.x - 0.4f, transform.position.y);

		anim.SetTrigger("GoBackL");

		yield return new WaitForSeconds(0.3f);

		rend.enabled = false;

		setPositions();

		if (direction == 1)
		{
			StartCoroutine(Splash());
		}
		else
		{
			StartCoroutine(SplashLeft());
		}
	}

	/// <summary>
	/// i advances by deltaTime / time each frame. At 60 fps with time 0.6, that is about 0.028 per
	/// frame, or roughly 36 frames. Lerp clamps t at 1, so the last step lands exactly on endPos.
	/// </summary>
	IEnumerator MoveObject(Transform thisTransform, Vector2 startPos, Vector2 endPos, float time) 
	{
		float i= 0.0f;
		float rate= 1.0f / time;
		while (i < 1.0f) 
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector2.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
