using UnityEngine;

public class UITrigger : MonoBehaviour {
	public bool tute1;
	public bool tute2;
	public bool tute3;
    
    /// <summary>
    /// tute1 needs no flag here; UIFadeIn starts it on game start.
    /// </summary>
    void OnTriggerEnter(Collider other){
	    if(other.tag == "Player"){
		    if(tute2){
			    other.gameObject.GetComponent<BoltzMovement>().attackTutorial = true;
			}
		    if(tute3){
			    other.gameObject.GetComponent<BoltzMovement>().jumpTutorial = true;
			}
		    
	    }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
