/*
 * Shows a menu pointer only when its menu1 or menu2 flag matches the active menuOne or menuTwo
 * state on UIStateHandler, and hides every pointer once the intro or the game has started.
 */
using UnityEngine;

public class UIPointer : MonoBehaviour {
	public GameObject UIState;
	
	public bool menu1;
	public bool menu2;
	public bool menu3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//disable pointers
		if(!UIState.GetComponent<UIStateHandler>().menuOne){
			renderer.enabled = false;
		}
		else if(!UIState.GetComponent<UIStateHandler>().menuTwo){
			renderer.enabled = false;
		}
		
		// When both menu states are true, neither hide branch runs, so the renderer keeps its
		// earlier state unless a show branch applies.
		if(menu1 && UIState.GetComponent<UIStateHandler>().menuOne){
			renderer.enabled = true;
		}
		else if(menu2 && UIState.GetComponent<UIStateHandler>().menuTwo){
			renderer.enabled = true;
		}
		
		if(UIState.GetComponent<UIStateHandler>().isStart == true){
			renderer.enabled = false;
		}
		
		if(UIState.GetComponent<UIStateHandler>().isIntro == true){
			renderer.enabled = false;
		}
		
	}
}
