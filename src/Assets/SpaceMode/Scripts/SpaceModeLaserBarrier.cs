/*
 * Kicks each Plushy-tagged object inside this trigger to the right and randomly up or down, on
 * entry and on every physics step it stays.
 */
using UnityEngine;

public class SpaceModeLaserBarrier : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	void OnTriggerEnter2D( Collider2D other )
	{
		if( other.gameObject.CompareTag("Plushy") )
		{
			// Only the sign is kept: values up to zero become -1, all others become 1.
			float n = Random.Range( -1.1f, 1.1f );
			if( n <= 0.0f ){
				n = -1.0f;
			} else {
				n = 1.0f;
			}
			// The int overload of Random.Range gives 50 to 69 for each component, drawn
			// separately.
			other.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( Random.Range( 50, 70 ), n*Random.Range( 50, 70 ) ) );
		}
	}
	
	void OnTriggerStay2D( Collider2D other )
	{
		if( other.gameObject.CompareTag("Plushy") )
		{
			float n = Random.Range( -1.1f, 1.1f );
			if( n <= 0.0f ){
				n = -1.0f;
			} else {
				n = 1.0f;
			}
			other.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( Random.Range( 50, 70 ), n*Random.Range( 50, 70 ) ) );
		}
	}

	void OnTriggerExit2D( Collider2D other )
	{
	}

}
