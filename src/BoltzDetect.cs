using UnityEngine;

public class BoltzDetect : MonoBehaviour {

	// Class that attached to a head collider that detects enemy contact
	public bool isFacingEnemy;
	// Use this for initialization
	void Start () 
	{
		isFacingEnemy = false;
	}
	
	/// <summary>
	/// Enter and Stay both set the flag, so it recovers after another enemy's exit clears it.
	/// </summary>
	void OnTriggerEnter(Collider other)        // On enter trigger do....
	{	
		if(other.gameObject.tag == "Enemy")
		{
			isFacingEnemy = true;
		}
	}
	
	void OnTriggerStay(Collider other)			// When staying in collider then do things
	{	
		if(other.gameObject.tag == "Enemy")
		{
			isFacingEnemy = true;
		}
	}

	void OnTriggerExit(Collider other)        // On exit trigger do....
	{	
		if(other.gameObject.tag == "Enemy")
		{
			// Any Enemy leaving clears the flag even if another is still inside.
			isFacingEnemy = false;
		}
	}
}
