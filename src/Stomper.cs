/*
 * Plays the stomp sound and dust effect once each time this trigger enters an object tagged
 * "Floor", and leaves the playback to the next Update through willPlay.
 */
using UnityEngine;

public class Stomper: MonoBehaviour{
	
	public GameObject floor;
	public bool onfloor;
	public bool willPlay;
	
	public ParticleSystem Dust;
	public AudioClip sound;

	public GameObject stomperKill;

	void Start(){
		GameObject floor = GameObject.FindGameObjectWithTag("Floor");

	}

	

	void OnTriggerEnter (Collider other) {
		Debug.Log(other.gameObject.tag);
		if(other.gameObject.tag == "Floor"){
			willPlay = true;
		}
		if(other.gameObject.tag == "Player"){
		}
	}

	void OnTriggerStay (Collider other){
	}

	void OnTriggerExit (Collider other) {
		if(other.gameObject.tag == "Floor"){
			onfloor = false;
		}
	}

	void Update () {
		if(willPlay){
			audio.PlayOneShot(sound);
			Dust.Play();
			// Clearing willPlay after playing keeps one floor contact from replaying the effect
			// every frame.
			willPlay = false;
			
		}
	}


}
