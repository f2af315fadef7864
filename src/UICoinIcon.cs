using UnityEngine;

public class UICoinIcon : MonoBehaviour {

	public GameObject UIState;
	// Use this for initialization
	void Start () {
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The intro check comes second so it wins when both flags are set.
		if(UIState.GetComponent<UIStateHandler>().isStart == true){
			renderer.enabled = true;
		}

		if(UIState.GetComponent<UIStateHandler>().isIntro == true){
			renderer.enabled = false;
		}
	}
}
