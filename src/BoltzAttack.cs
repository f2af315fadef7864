using UnityEngine;

public class BoltzAttack : MonoBehaviour {
	
	public GameObject target;
	public float attackTimer;
	public float coolDown;
	public float attackDistance;
	public bool hittingTarget;
	private bool isEnemyFront;
	public ParticleSystem explosion;
	public bool isPunching;
	public int boltzDamage = 50;
	public int attackForceX = 500;
	public int attackForceY = 300;
	
	// Use this for initialization
	void Start () 
	{
		attackTimer = 0.0f;
		attackDistance = 3.0f;                                                   		// Allows the player to move a little when the enemy is attacking
		hittingTarget = false;
		isPunching = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(attackTimer > 0)
		{
			attackTimer -= Time.deltaTime;
		}
		
		if (attackTimer < 0)
		{
			attackTimer = 0;
		}
		
		// Damage is tried when the control key is released, not when pressed.
		if((Input.GetKeyUp (KeyCode.LeftControl) || (Input.GetKeyUp (KeyCode.RightControl))))						// While the person has punched, the player can deal damage
		{
			if (target != null)
			{
				Attack();
			}
			// Cooldown restarts on every release, but the timer never blocks an attack here.
			attackTimer = coolDown;
		}
		

	}
	
	void Attack()
	{
		float targetDistance = Vector3.Distance(target.transform.position, transform.position);
		
		// Looks up the object tagged PlayerAttackRegion on every attack; it must exist and carry
		// BoltzDetect.
		isEnemyFront = GameObject.FindGameObjectWithTag("PlayerAttackRegion").GetComponent<BoltzDetect>().isFacingEnemy;
		
		
		// A hit needs range below 3, an enemy in the front trigger, and the long bash from
		// BoltzAnimation.
		if (targetDistance < attackDistance && isEnemyFront && isPunching)                														// if enemy distance is less than attack distance
		{
			Instantiate(explosion, new Vector3(target.transform.position.x, target.transform.position.y + 1, target.transform.position.z), Quaternion.identity); //show explosion
			hittingTarget = true;
			// Mass drops to 1 so the force launches the enemy, then goes back to its own.
			float targetMass = target.transform.rigidbody.mass;
			target.transform.rigidbody.mass = 1.0f;									// If the mass is to high it wont apply the force, it is useful for boss enemies
			// Player to the right of the enemy pushes it left, otherwise right.
			if (transform.position.x - target.transform.position.x > 0) 
			{
				target.transform.rigidbody.AddForce(new Vector3(-attackForceX, attackForceY, 0));       	// Too low and the enemy will get kicked backwards to height of platform
			}
			else
			{
				target.transform.rigidbody.AddForce(new Vector3(attackForceX, attackForceY, 0));       	// Too low and the enemy will get kicked backwards to height of platform
			}
			target.transform.rigidbody.mass = targetMass;
			
			EnemyHealth enemyHealth = (EnemyHealth)target.GetComponent("EnemyHealth");
			// Each hit takes boltzDamage off the target's EnemyHealth, which must be on the
			// target.
			enemyHealth.AdjustCurrentHealth(-boltzDamage);

		}
		else
			hittingTarget = false;
	}

	void DeleteExpolsion(GameObject goExplosion)
	{
		Destroy (goExplosion);
	}
}
