/*
 * Pushes the player sideways while they touch this object, switching between negative and positive
 * x every timeToWait seconds; the collision callbacks keep isRunning true only while the player is
 * in contact.
 */
using UnityEngine;

public class PistonMove : MonoBehaviour {
	
	public GameObject Player;
	public bool isRight;
	public bool isRunning;
	public float timer;
	public float timeToWait;
	public float force;

	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "Player"){
			isRunning = true;
		}
	}
	void OnCollisionExit(Collision other){
		if(other.gameObject.tag == "Player"){
			isRunning = false;
		}
	}
	void Start () {
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(!isRight){
			if(timer > timeToWait){
				isRight = true;
				timer = 0;

			}
			timer += Time.deltaTime;

			if(isRunning){
				// ForceMode.VelocityChange is applied every frame and is not scaled by
				// Time.deltaTime, so the speed added each second grows with the frame rate.
				Player.rigidbody.AddForce(new Vector3(-force,0,0),ForceMode.VelocityChange);						
			}
		}
		else if(isRight){
			if(timer > timeToWait){
				isRight = false;
				timer = 0;
			}
			timer += Time.deltaTime;
			
			if(isRunning){
				Player.rigidbody.AddForce(new Vector3(force,0,0),ForceMode.VelocityChange);						
			}
		}
	}
}
