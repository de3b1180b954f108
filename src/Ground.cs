/*
 * When this object hits an object tagged Ground, it freezes and disables its physics, plays
 * EB_sound and destroys itself 0.4 seconds later.
 */
using UnityEngine;

public class Ground : MonoBehaviour {

	public GameObject BlackEgg;

	public AudioClip EB_sound;
	// Use this for initialization
	void Start () 
	{
	
	}

	void  OnCollisionEnter2D ( Collision2D coll  )
	{
		if(coll.gameObject.tag == "Ground")
		{
			Destroy (this.gameObject, 0.4f);	
			GetComponent<Rigidbody2D> ().isKinematic = true;
			GetComponent<BoxCollider2D> ().enabled = false;
			GetComponent<AudioSource> ().PlayOneShot (EB_sound);
		}
		if(coll.gameObject.name == "cube")
		{
		}
	
	}
}
