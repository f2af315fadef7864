/*
 * Fades a tutorial prompt in and out once the game has started. tute1 starts at once, while tute2
 * and tute3 wait for the player's attackTutorial or jumpTutorial flag, which UITrigger sets. A run
 * lasts timeToWait seconds, and then the flag is cleared so a later trigger can show the prompt
 * again.
 */
using UnityEngine;

public class UIFadeIn : MonoBehaviour {
	public bool fadeIn;
	public bool isRunning;
	public float timer;
	public float timeToWait;
	public GameObject player;
	public bool tute1;
	public bool tute2;
	public bool tute3;

	public GameObject UIState;

	// Use this for initialization
	void Start () {
		fadeIn = true;
		timer = 0.0f;
		Color tempColor = renderer.material.color;
		tempColor.a = 0;
		renderer.material.color = tempColor;
	}
	
	// Update is called once per frame

	void Update () {

		if(UIState.GetComponent<UIStateHandler>().isStart == true){

			if(!isRunning){

				if(tute1){
					isRunning = true;
				}
				else if(tute2){
					if(player.GetComponent<BoltzMovement>().attackTutorial == true && !isRunning){
						
						isRunning = true;
						timer = 0.0f;
						fadeIn = true;
						Color tempColor = renderer.material.color;
						tempColor.a = 0;
						renderer.material.color = tempColor;
					}
				}
				else if(tute3){
					

					if(player.GetComponent<BoltzMovement>().jumpTutorial == true && !isRunning){
						
						isRunning = true;
						timer = 0.0f;
						fadeIn = true;
						Color tempColor = renderer.material.color;
						tempColor.a = 0;
						renderer.material.color = tempColor;
					}
				}
				
				
				
				
			}
			
			else if(isRunning){
				
				
				
				if(timer > timeToWait){
					isRunning = false;
					if(tute2){
						player.GetComponent<BoltzMovement>().attackTutorial = false;
					}
					if(tute3){
						player.GetComponent<BoltzMovement>().jumpTutorial = false;
					}
				}
				
				if(renderer.material.color.a >= 1){
					fadeIn = false;
				}
				else if(renderer.material.color.a <= 0){			
					
				}	
				
				
				
				
				
				timer += Time.deltaTime;
				
				
				
				// Alpha changes by 0.01 per frame, not per second. It starts rising 2 seconds into
				// the run and, after it reaches 1, falls from the 10 second mark; at 60 frames per
				// second a full fade takes about 1.7 seconds. If timeToWait is under 10, the run
				// ends before any fade-out.
				if(fadeIn && timer > 2.0)
				{
					
					Color tempColor = renderer.material.color;
					tempColor.a += .01f;
					renderer.material.color = tempColor;
				}
				else if(!fadeIn && timer > 10.0f)
				{
					Color tempColor = renderer.material.color;
					tempColor.a -= .01f;
					renderer.material.color = tempColor;
				}
				
				
				
			}
		}
	}
}
