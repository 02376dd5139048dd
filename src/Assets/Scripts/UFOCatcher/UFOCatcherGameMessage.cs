using UnityEngine;

public class UFOCatcherGameMessage : MonoBehaviour {

	//0 good job, 1 jumble, 2 double jumble, 3 blind jumble, 4 double blind jumble
	public Sprite[] messages;

	private SpriteRenderer rend;

	void Start () {
		rend = GetComponent<SpriteRenderer>();
		// The message stays hidden until show is called.
		GetComponent<Renderer>().enabled = false;
	}

	public void show(int pMessage){
		// pMessage must be a valid index into messages.
		rend.sprite = messages[pMessage];
		GetComponent<Renderer>().enabled = true;
	}
}
