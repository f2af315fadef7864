/*
 * Handles one clickable menu button whose role is set by the menu, resume, reset and quit flags,
 * reading and changing the pause state on the UIStateHandler attached to UIState. ButtonControl
 * calls ExecuteButton on a click, and Update shows the menu button once the game starts and the
 * other buttons only while paused.
 */
using UnityEngine;

public class Button : MonoBehaviour {

	public GameObject UIState;
	
	public bool menu;
	public bool resume;
	public bool reset;
	public bool quit;

	public GameObject player;
	public Transform restartPoint;

	// Use this for initialization
	void Start () {
	
	}

	public virtual void ExecuteButton(){
		if(UIState.GetComponent<UIStateHandler>().isStart && menu){
			UIState.GetComponent<UIStateHandler>().isPause = !UIState.GetComponent<UIStateHandler>().isPause;
		}
		if(UIState.GetComponent<UIStateHandler>().isStart && resume){
			UIState.GetComponent<UIStateHandler>().isPause = false;
		}
		// Reset and quit work only while paused; reset moves the player to restartPoint and then
		// loads the scene at build index 0.
		if(UIState.GetComponent<UIStateHandler>().isStart && reset && UIState.GetComponent<UIStateHandler>().isPause){
			player.transform.position = restartPoint.position;

			Application.LoadLevel(0);
		}
		if(UIState.GetComponent<UIStateHandler>().isStart && quit && UIState.GetComponent<UIStateHandler>().isPause){
			Application.Quit();
		}
	}
	// Update is called once per frame
	void Update () {
		if(UIState.GetComponent<UIStateHandler>().isStart && menu){
			renderer.enabled = true;
		}
		else if(UIState.GetComponent<UIStateHandler>().isPause && (resume || reset || quit)){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;
		}
	}
}
