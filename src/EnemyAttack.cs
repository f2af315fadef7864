using UnityEngine;

public class EnemyAttack : MonoBehaviour 
{
	public EnemyState enemyState;
	private GameObject target;
	public float attackTimer;
	public float coolDown;
	public float attackDistance;
	private PlayerStats playerStats;
	private BoltzMovement boltzMoveClass;
	public bool reduceTargetHealth;
	public int playerDamage = 50;
	public ParticleSystem explosion;
	// Use this for initialization
	void Start () 
	{
		enemyState = GetComponent<EnemyState>();
		target = GameObject.FindGameObjectWithTag("Player");
		// Fetched once; the scene must have exactly one usable Player-tagged object at start.
		playerStats = (PlayerStats)target.GetComponent("PlayerStats");					// Get the players stats for damage reference
		boltzMoveClass = (BoltzMovement)target.GetComponent("BoltzMovement");
		attackTimer = 0.0f;
		// Overwrites any inspector value, so attackDistance is always 1.75 here.
		attackDistance = 1.75f;                                                   		// Allows the player to move a little when the enemy is attacking
		reduceTargetHealth = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (enemyState.currentState == EnemyState.enemyState.attack)
		{
			// The timer counts down only while attacking, and is clamped to 0 so the equality test
			// below can fire.
			if(attackTimer > 0)
			{
				attackTimer -= Time.deltaTime;
			}
			
			if (attackTimer < 0)
			{
				attackTimer = 0;
			}
			
			if (attackTimer == 0)
			{
				Attack();
				// After each attempt the timer restarts at coolDown, even when the attempt did no
				// damage.
				attackTimer = coolDown;
			}
		}
	}
	
	void Attack()
	{
		float targetDistance = Vector3.Distance(target.transform.position, transform.position);
				
		// Damage needs both range and the punch-hold signal from EnemyAnimation, so a swing that
		// never lands deals nothing.
		if (targetDistance <= attackDistance && reduceTargetHealth)			// Same as the BoltzAttack script but for lesser damage
		{
				
			Instantiate(explosion, new Vector3(target.transform.position.x, target.transform.position.y + 1, target.transform.position.z), Quaternion.identity); //show explosion
			// Mass drops to 1 for the push and is restored to 100, so the same force gives a large
			// launch.
			target.transform.rigidbody.mass = 1.0f;		// Need to change the mass to be able to apply this force
			// Positive difference means the player is to the left, so the push goes left and up.
			if (transform.position.x - target.transform.position.x > 0) 
			{
				target.transform.rigidbody.AddForce(new Vector3(-300, 300, 0));       	// Too low and the player will get kicked backwards to height of platform
			}			
			else
			{
				target.transform.rigidbody.AddForce(new Vector3(300, 300, 0));       	// Too low and the player will get kicked backwards to height of platform
			}
			target.transform.rigidbody.mass = 100f;			
			playerStats.AdjustCurrentHealth(-playerDamage);					// Player damage
			// Clearing the flag limits damage to one hit per punch animation.
			reduceTargetHealth = false;
		}

	}
}
