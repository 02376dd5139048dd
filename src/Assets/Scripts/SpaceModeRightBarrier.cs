/*
 * Pushes any object tagged "Plushy" back to the left while it is inside this trigger, both on the
 * frame it enters and on every physics step it stays, with a random up or down kick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeRightBarrier : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Plushy"))
        {
            // Only the sign of this value is kept: zero or below becomes -1 and anything above
            // becomes 1, so the odds are about even.
            var rand = Random.Range(-1.1f, 1.1f);
            if (rand <= 0)
            {
                rand = -1;
            }
            else
            {
                rand = 1;
            }
            // Integer Random.Range excludes its upper bound, so each component has a magnitude of
            // 50 to 69. For example, rand 1 can give (-62, 55).
            other.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1 * Random.Range(50, 70), rand * Random.Range(50, 70)));
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Plushy"))
        {
            var rand = Random.Range(-1.1f, 1.1f);
            if (rand <= 0)
            {
                rand = -1;
            }
            else
            {
                rand = 1;
            }
            other.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1 * Random.Range(50, 70), rand * Random.Range(50, 70)));
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        
    }
}
