/*
 * Fades this object's material alpha up while the player's Health is 0, then fades it down once
 * timer passes timeToWait; stillDead covers the whole span. While Health stays 0, the camera is
 * pinned 2 above and 9 behind the player and timer resets each frame, so the wait only counts
 * after Health changes.
 */
using UnityEngine;

public class FadeDeath : MonoBehaviour {
	public GameObject Player;
	public GameObject Cam;
	public GameObject UIState;

	public bool fadeSwitch;
	public bool stillDead;

	public float timer;
	public float timeToWait;
	
	void Start () {
		stillDead = false;
	}
	void Update () {
		if (Player.GetComponent<PlayerStats> ().Health == 0) {
			fadeSwitch = true;
			stillDead = true;
			Vector3 vector = Cam.transform.position;
			vector.y = Player.transform.position.y + 2;
			vector.z = Player.transform.position.z - 9;
			Cam.transform.position = vector;
			timer = 0;
				}

		if (fadeSwitch == true) {
			if(renderer.material.color.a < 255)
			{
			Color alpha = renderer.material.color;
			// Alpha changes 0.05 per frame up to 1, so a full 0-to-1 fade takes 20 frames at any
			// frame rate.
			alpha.a = Mathf.Clamp01(alpha.a + 0.05f);
			renderer.material.color = alpha;
			timer += Time.deltaTime;
			Debug.Log("UP");
				}
			} else if (renderer.material.color.a > 0) {
						Color alpha = renderer.material.color;
						alpha.a -= 0.05f;
						renderer.material.color = alpha;
						Debug.Log ("Down");
				} else {
			// Alpha has reached 0 with fadeSwitch off, so BoltzMovement's input check passes
			// again.
			stillDead = false;
			}
		if(timer > timeToWait)
		{
				fadeSwitch = false;
			}
	}
}
