using UnityEngine;

public class UICoinCount : MonoBehaviour {
	
	public GameObject Player;
	
	public GameObject UIState;
	
	// Use this for initialization
	void Start () {
		// Hidden until the interface reports its start state.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = Player.GetComponent<PlayerStats>().coinCount.ToString();
		
		if (UIState.GetComponent<UIStateHandler>().isStart)
		{
			renderer.enabled = true;
		}
		
		// Checked after isStart, so when both flags are set the label ends up hidden.
		if (UIState.GetComponent<UIStateHandler>().isIntro)
		{
			renderer.enabled = false;
		}
	}
}
