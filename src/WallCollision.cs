/*
 * Runs a wall fragment's lifetime. The player's touch knocks it free along +x and starts a fade,
 * contact with Belt_Collider after a short delay freezes it, and the fragment is destroyed once
 * its timer passes timeToDestroy.
 */
using UnityEngine;

public class WallCollision : MonoBehaviour {

	public float timeToDestroy = 100.0f;
	private float timeToFade;
	private float timePassed;
	public float force = 8.0f;
	private GameObject player;
	private bool isFading;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		timeToFade = timeToDestroy - 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
		//Checks time of existence for object
		FadeAndDestroy(Time.deltaTime);
	}

	//MEthod to destroy object
	void FadeAndDestroy(float time){

		if(isFading){
			if(renderer.material.color.a > 0){
				// Alpha drops by 1/timeToFade per frame, not per second; with the default
				// timeToFade of 99 it reaches 0 after 99 frames.
				renderer.material.color -= new Color(0.0f, 0.0f, 0.0f, 1/timeToFade);
			}
		}
		// The timer runs five times faster than real time, so the default timeToDestroy of 100
		// destroys the fragment after 20 seconds.
		timePassed += 5.0f * Time.deltaTime;
		if(timePassed > timeToDestroy){
			Destroy(gameObject);
		}
	}
	void OnCollisionEnter (Collision other){
		if(other.gameObject.tag == "Player"){
			other.gameObject.rigidbody.isKinematic = true;
			rigidbody.constraints = RigidbodyConstraints.None;
			rigidbody.AddForce(Vector3.right * force);
			isFading = true;
		}
	}

	void OnCollisionStay (Collision other){
		// With the default, timeToDestroy/21 is about 4.76, or roughly one second of real time
		// after the fragment appears.
		if(other.gameObject.name == "Belt_Collider" && timePassed > timeToDestroy/21.0f){
			rigidbody.detectCollisions = false;
			rigidbody.useGravity = false;
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		if(other.gameObject.tag == "Player"){
			other.gameObject.rigidbody.isKinematic = true;
			rigidbody.constraints = RigidbodyConstraints.None;
			rigidbody.AddForce(Vector3.right * force);
			isFading = true;
		}
	}

	void OnCollisionExit (Collision other){
		if(other.gameObject.tag == "Player"){
			other.gameObject.rigidbody.isKinematic = false;
		}
	}
}
