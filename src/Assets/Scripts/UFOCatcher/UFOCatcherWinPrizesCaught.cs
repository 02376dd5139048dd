/*
 * Fills the win screen's child SpriteRenderers with the sprites of the caught plushy types. The
 * sprite array is chosen by the current mode, 1 to 5; any other mode sets nothing. The i-th caught
 * type goes to the i-th renderer in GetComponentsInChildren order, which includes a renderer on
 * this object itself.
 */
using UnityEngine;

public class UFOCatcherWinPrizesCaught : MonoBehaviour {

	public Sprite[] normalPlushies;
	public Sprite[] restaurantPlushies;
	public Sprite[] beachPlushies;
	public Sprite[] spacePlushies;
	public Sprite[] carnivalPlushies;

	private UFOCatcherBoxPlushy boxPlushyRef;

	private SpriteRenderer[] caughtPlushies = new SpriteRenderer[7];

	void Start () {
		caughtPlushies = GetComponentsInChildren<SpriteRenderer> ();

		GameObject boxPlushy = GameObject.Find("CatchBoxPlushy");
		boxPlushyRef = boxPlushy.GetComponent<UFOCatcherBoxPlushy>();

		int i = 0;
		switch (GameModeAndLevel.current.getCurrentMode ()) {
		case 1:
			foreach (int type in boxPlushyRef.caughtPlushies){
				// The caught type is used directly as the index into the mode's sprite array.
				caughtPlushies[i].sprite = normalPlushies[type];
				i++;
			}
			break;
		case 2:
			foreach (int type in boxPlushyRef.caughtPlushies){
				caughtPlushies[i].sprite = restaurantPlushies[type];
				i++;
			}
			break;
		case 3:
			foreach (int type in boxPlushyRef.caughtPlushies){
				caughtPlushies[i].sprite = beachPlushies[type];
				i++;
			}
			break;
		case 4:
			foreach (int type in boxPlushyRef.caughtPlushies){
				caughtPlushies[i].sprite = spacePlushies[type];
				i++;
			}
			break;
		case 5:
			foreach (int type in boxPlushyRef.caughtPlushies){
				caughtPlushies[i].sprite = carnivalPlushies[type];
				i++;
			}
			break;

		}

	}

}
