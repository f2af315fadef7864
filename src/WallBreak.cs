/*
 * Swaps an intact wall for its shattered version when the player enters this trigger: it hides the
 * cover, shows the shattered wall, deactivates this object and plays the break particles once.
 */
using UnityEngine;

public class WallBreak : MonoBehaviour {

	public GameObject ShatteredWall;
	public GameObject WallCover;
	public ParticleSystem BreakingWall;
	
	private bool willPlay;

	// Use this for initialization
	void Start () {
		willPlay = true;
		ShatteredWall.gameObject.SetActive(false);
	}

	void OnTriggerEnter(Collider other){

		if(other.gameObject.CompareTag("Player")) {
			WallCover.gameObject.SetActive(false);
			ShatteredWall.gameObject.SetActive(true);
			this.gameObject.SetActive(false);

			if(willPlay){
				BreakingWall.Play();
				willPlay = false;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
