using UnityEngine;

public class UFOCatcherWrongPlushySign : MonoBehaviour {

	//the plushy generator shows and hides the sign
	void Start () {
		GetComponent<Renderer>().enabled = false;
	}
}
