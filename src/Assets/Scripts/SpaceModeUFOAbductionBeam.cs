/*
 * A beam under the UFO that hands a free plushy it touches to ufoRef.abductPlushy. Its sprite and
 * collider start off, and the UFO switches them on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeUFOAbductionBeam : MonoBehaviour {
    public SpaceModeUFOBarrier ufoRef;
    
    // Use this for initialization
    void Start () {
        GetComponent<SpriteRenderer>().enabled = false;
        GetComponent<Collider2D>().enabled = false;
	}

    void OnTriggerEnter2D(Collider2D other)
	{
		if (ufoRef.state == UFOCatcherPlushy.STATE_FREE && ufoRef.canAbduct)
		{
			if (other.gameObject.CompareTag("PlushyCollisionArea") && other.gameObject.GetComponentInParent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE)
			{
                // Gives 0 to 19. Values 0–5 and 15–19 abduct, so 11 of 20 qualifying touches (55%)
                // succeed.
                int chance = Random.Range(0, 20);
                if (chance < 6 || chance > 14)
                {
                    ufoRef.abductPlushy(other.gameObject.GetComponentInParent<UFOCatcherPlushy>());
                }
            }
		}
	}
}
