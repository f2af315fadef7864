using UnityEngine;

public class lavaVatGeoScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Once wrap mode plus replay when stopped makes the clip loop.
		animation.wrapMode = WrapMode.Once;
	}
	
	// Update is called once per frame
	void Update () {
		if (!animation.isPlaying)
		{
			animation.Play();
		}
	}
}
