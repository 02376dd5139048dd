/*
 * Pushes any body on layer 10 that touches this object up and sideways away from its centre, both
 * on first contact and on every physics step the contact lasts, so plushies slide off instead of
 * resting on top.
 */
using UnityEngine;

public class SpaceModeAsteroidTop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	void OnCollisionEnter2D( Collision2D coll )
	{
		if( coll.gameObject.layer == 10 ) //plushy layer
		{
			// A body exactly level with the centre counts as left and is pushed towards negative
			// x.
			if( coll.gameObject.transform.position.x <= transform.position.x ){
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( -50.0f, 45.0f ) );
			} else {
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( 50.0f, 45.0f ) );
			}
		}
	}
	
	void OnCollisionStay2D( Collision2D coll )
	{
		if( coll.gameObject.layer == 10 ) //plushy layer
		{
			if( coll.gameObject.transform.position.x <= transform.position.x ){
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( -50.0f, 45.0f ) );
			} else {
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce( new Vector2( 50.0f, 45.0f ) );
			}
		}
	}

}
