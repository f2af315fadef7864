using UnityEngine;

public class FloorBreakSound : MonoBehaviour 
{

	/*
	 * Sound to play when the floor breaks. Needs to work for this particular level only
	 * Not when anything goes through the trigger, 
	 * only when the player collides with the trigger
	 */

	// Public references
	public AudioClip Sound;

	// Use this for initialization
	void Start () 
	{
	}
	/// <summary>
	/// Fires only for an object tagged Player that is mid-jump, so walking or other bodies entering
	/// the trigger stay silent.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// If the player falls onto the breakage plane, trigger sound effect
		if(other.gameObject.CompareTag("Player") && other.GetComponent<BoltzMovement>().isJump)
		{
			// PlayerOneShot lets the clip overlap any sound already playing on this object's
			// AudioSource.
			audio.PlayOneShot (Sound);
			Debug.Log ("Play");
		}
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
