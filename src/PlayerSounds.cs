/*
 * Each frame picks the clip from UIStateHandler state, using menuMusic until isStart or isIntro is
 * set and gameMusic afterwards. It then plays the assigned clip whenever nothing is playing, since
 * the two checks cover both playMenuMusic values.
 */
using UnityEngine;

public class PlayerSounds : MonoBehaviour {
	public GameObject Uihandler;
	public AudioClip menuMusic;
	public AudioClip gameMusic;
	public bool playMenuMusic;

	void Start () {
	}
	
	void Update () {
						if (!Uihandler.GetComponent<UIStateHandler> ().isStart && !Uihandler.GetComponent<UIStateHandler> ().isIntro) {
								audio.clip = menuMusic;		
								playMenuMusic = true;
						} else {
								audio.clip = gameMusic;
			}

		if (audio.isPlaying == false && playMenuMusic == true) {
						audio.Play ();
				} 
		if (audio.isPlaying == false && playMenuMusic == false) {
			audio.Play();
		}
	}
	
}
