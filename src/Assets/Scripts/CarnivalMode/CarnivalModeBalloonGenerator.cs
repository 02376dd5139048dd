/*
 * Spawns balloons at random x along the top, either on demand or in timed batches set by
 * generateIntervalBalloons. It keeps a live count through balloonCounter, which balloons lower
 * when they pop, and timed batches pause while 16 or more are live.
 */
using UnityEngine;

public class CarnivalModeBalloonGenerator : MonoBehaviour {
	
	public GameObject[] balloons;
	private bool isTimerOn = false;
	private int numOfBalloons = 0, balloonCount = 0, maxBalloons;
	private float timer = 0f, timeInterval = 0f;
	
	
	// Use this for initialization
	void Start () {
		isTimerOn = false;
		balloonCount = 0;
		maxBalloons = 16;
	}
	
	// Update is called once per frame
	void Update () {
		if(isTimerOn)
		{
			timer += Time.deltaTime;
			// The count is checked before a whole batch, so 15 live balloons plus a batch of 4
			// gives 19.
			if(timer >= timeInterval && balloonCount < maxBalloons)
			{
				generateBalloons(numOfBalloons);
				timer = 0f;
			}
		}		
	}
	
	public void generateBalloons(int numOfBalloons)
	{
		for(int i=0;i<numOfBalloons;++i)
		{
			// The index is 0 to 2, so balloons needs at least three prefabs.
			Instantiate(balloons[Random.Range(0,3)], new Vector3(Random.Range(-2.5f, 15.2f),8f,0f), transform.rotation);
		}
		
		balloonCounter(numOfBalloons);
	}
	
	public void generateIntervalBalloons(int pNumOfBalloons, float time)
	{
		numOfBalloons = pNumOfBalloons;
		timeInterval = time;
		isTimerOn = true;
	}
	
	public void balloonCounter(int num)
	{
		balloonCount += num;
	}
}
