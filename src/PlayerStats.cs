using UnityEngine;

public class PlayerStats : MonoBehaviour {

	// Full health is 100, shown as four icons by UIHealth
	public float Health = 100;
	public int coinCount;
	public Transform respawnPoint;
	public bool isCheckPoint;
	public bool isVictory;

	// Adds adj and keeps the result within 0..100
	public void AdjustCurrentHealth(int adj)
	{
		Health += adj;
		if(Health < 0)
			Health = 0;
		if(Health > 100)
			Health = 100;
	}

	// Entering a checkpoint starts its animation; BoltzAnimation lowers the flag again
	void OnTriggerEnter(Collider other)
	{
		if(other.GetComponent<waypointScript>() != null)
		{
			isCheckPoint = true;
		}
	}

	// After this frame's Updates have seen the death (FadeDeath), respawn at rest at the last checkpoint
	void LateUpdate () {
		if(Health == 0)
		{
			transform.position = respawnPoint.position;
			rigidbody.velocity = Vector3.zero;
			Health = 100;
		}
	}
}
