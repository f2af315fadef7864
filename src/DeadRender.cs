using UnityEngine;

// Renders image black when the player is dead
// Dead when health reaches 0, dead only visible when in game, not when logo is visible
public class DeadRender : MonoBehaviour 
{
	public GameObject Death;
	public GameObject UIState;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Hidden while the death fade is still running, and also whenever the game has not
		// started.
		if(Death.GetComponent<FadeDeath>().stillDead == true)
		{
			renderer.enabled = false;
		}
		else if(UIState.GetComponent<UIStateHandler>().isStart == false)
		{
			renderer.enabled = false;
		}
		else
		{
			renderer.enabled = true;
		}
	}
}
