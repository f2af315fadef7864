using UnityEngine;

public class BombDeath : MonoBehaviour 
{
	public float speed;

	// Use this for initialization
	void Start () 
	{
		// Plays the default animation clip once the bomb appears.
		animation.Play();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Setting Health straight to 0 kills in one touch regardless of current health.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		// Kill player on contact with bomb
		if(other.CompareTag("Player"))
		{
			other.GetComponent<PlayerStats>().Health = 0;
		}
	}
}
