/*
 * Kills the player by setting Health to 0 while they stay in this trigger during floor contact. It
 * also plays the dust and sound once each time the trigger reaches an object tagged "Floor".
 */
using UnityEngine;

public class pistonKillBoxScript : MonoBehaviour {
	
	public GameObject floor;
	public bool onfloor;
	public bool willPlay;
	public ParticleSystem Dust;
	public AudioClip sound;

	void Start(){
		GameObject floor = GameObject.FindGameObjectWithTag("Floor");

	}

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Floor"){
			onfloor = true;
			willPlay = true;
		}
	}

	void OnTriggerStay (Collider other){
		if(other.gameObject.tag == "Player" && onfloor){
			other.GetComponent<PlayerStats>().Health = 0;
		}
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
			willPlay = false;
		}
	}
}
