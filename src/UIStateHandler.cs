/*
 * Holds the shared UI state that the other UI scripts read. From the menu, Enter or a click with
 * menuOne starts the intro, and after introTimeToWait seconds the intro gives way to the started
 * game, where Escape toggles pause.
 */
using UnityEngine;

public class UIStateHandler : MonoBehaviour {
	
	
	//State booleans
	public bool isStart;
	public bool isPause;
	public bool isIntro;
	//menu booleans
	public bool menuOne;
	public bool menuTwo;
	public float introTimer;
	public float introTimeToWait = 20;

	void Start(){

	}
	//UI Change States Switch
	void Update () {
		//for menus
		if (Input.GetKeyDown (KeyCode.Return) && menuOne && !isIntro && !isStart) {
			isIntro = true;
		}
		if (Input.GetMouseButtonDown (0) && menuOne && !isIntro && !isStart) {
			isIntro = true;
		}
		if (Input.GetMouseButtonDown(0) && menuTwo && !isIntro && !isStart) {
			Application.Quit();
		}
		
		//for start/pause
		if(Input.GetKeyDown(KeyCode.Escape) && isStart){
			isPause = !isPause;
		}
		
		//for paused and resume
		if(isPause){
			// Setting Time.timeScale to 0 also makes Time.deltaTime 0, which freezes every timer
			// driven by it.
			Time.timeScale = 0;
		}
		else{
			Time.timeScale = 1;
		}
		
		//intro handler
		if(isIntro){
			introTimer += Time.deltaTime;
		}
		if(introTimer > introTimeToWait){
			isIntro = false;
			isStart = true;
		}
	}
}
