using UnityEngine;

// This should be put on a trigger collider that covers the enemies head
public class EnemyHeadDamage : MonoBehaviour 
{
	public ParticleSystem explosion;
	private GameObject target;
	public int playerDamage = 10;
	// Use this for initialization
	void Start () 
	{
		target = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	// Using triggers
	void OnTriggerEnter(Collider other) 		// If in the air and starts colliding with the head trigger
	{	
		// Matches the collider by the name Player, not the tag, and only while the player is
		// jumping, so only a stomp kills.
		if(other.name == "Player" && GameObject.FindGameObjectWithTag("Player").GetComponent<BoltzMovement>().isJump == true) 
		{	
			Instantiate(explosion, new Vector3(target.transform.position.x, target.transform.position.y + 1, target.transform.position.z), Quaternion.identity);
			// Zero health makes EnemyState switch to death on its next update.
			transform.parent.GetComponent<EnemyHealth>().curHealth = 0;          // kill enemy

		}
	}
	
	void OnTriggerStay(Collider other)			// When staying in collider then do things		(NOT USED CURRENLTY)
	{	
		if(other.name == "Player")
		{
		}
	}	
}
