/*
 * Keeps this object's particle system stopped until UIStateHandler reports that the game has
 * started, then restarts it whenever it is not playing.
 */
using UnityEngine;

public class particleControl : MonoBehaviour {

    public GameObject UIState;
    private bool play;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
    void Update()
    {
        
        if(!UIState.GetComponent<UIStateHandler>().isStart)
        { 
            GetComponent<ParticleSystem>().Stop();
        }
        else if (UIState.GetComponent<UIStateHandler>().isStart && !GetComponent<ParticleSystem>().isPlaying)
        {
            GetComponent<ParticleSystem>().Play();
        }
    }
}
