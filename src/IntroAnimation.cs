/*
 * Plays the default animation, wrapped Once, while UIStateHandler reports isIntro, and destroys
 * this object when isStart turns true.
 */
using UnityEngine;

public class IntroAnimation : MonoBehaviour {
	public GameObject UIState;

	void Start () {
		animation.wrapMode = WrapMode.Once;
	}
	
	// Update is called once per frame
	void Update () {
		if (UIState.GetComponent<UIStateHandler> ().isIntro) {
						animation.Play ();
				}

		if (UIState.GetComponent<UIStateHandler> ().isStart) {
			Destroy(gameObject);
		}
	}
	}
