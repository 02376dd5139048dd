using UnityEngine;

public class UFOCatcherPauseMenu : MonoBehaviour {

	//the game ignores touches while paused, so the menu reads them itself
	void Update () {
		bool resume = Input.GetKeyDown(KeyCode.Escape);
		for(int i = 0; i < Input.touchCount; i++){
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				resume = true;
			}
		}

		if(resume){
			// Time must run again before the menu goes. UFOCatcherPauseTouchArea notices the
			// destroyed menu and restores everything else.
			Time.timeScale = 1.0f;
			Destroy(gameObject);
		}
	}
}
