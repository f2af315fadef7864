using UnityEngine;

// Trigger around an enemy's ground: the enemy chases and attacks only while the player is inside
public class CombatArea : MonoBehaviour {

	public bool isPlayerInCombatArea;

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			isPlayerInCombatArea = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			isPlayerInCombatArea = false;
		}
	}
}
