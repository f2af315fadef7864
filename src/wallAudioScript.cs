/*
 * Plays sound the first time the player enters this trigger; clearing playableSound keeps later
 * entries silent.
 */
using UnityEngine;

public class wallAudioScript : MonoBehaviour {

    public AudioClip sound;
    public bool playableSound = true;


	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && playableSound)
        {
            audio.PlayOneShot(sound);
            playableSound = false;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
