using UnityEngine;

public class LogoDisplay : MonoBehaviour {

	public GameObject UIState;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the intro starts the logo is removed permanently.
		if(UIState.GetComponent<UIStateHandler>().isIntro){
			Destroy(gameObject);
		}
	}
}
