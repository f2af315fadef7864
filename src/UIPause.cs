using UnityEngine;

public class UIPause : MonoBehaviour {

	public GameObject UIState;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows the pause flag every frame.
		if(UIState.GetComponent<UIStateHandler>().isPause){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;
		}
	}
}
