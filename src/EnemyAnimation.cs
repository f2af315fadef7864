using UnityEngine;

// Need animator
[RequireComponent(typeof(Animator))]

public class EnemyAnimation : MonoBehaviour 
{	
	
	// Instantiate references
	public EnemyState enemyState;
	public EnemyMovement enemyMovement;
	public EnemyAttack enemyAttack;
	
	// Instantiate reference
	private Animator anim;							
	private AnimatorStateInfo currentBaseState;
	private AnimatorStateInfo layer2CurrentState;
	private GameObject player;
	private Animator playerAnim;
	private PlayerStats playerStats;
	
	public float animSpeed = 1.5f;	
	
	// One state change per animation
	static int idleState    = Animator.StringToHash("Base Layer.Idle");
	static int locoState    = Animator.StringToHash("Base Layer.Locomotion");
	static int punchState  = Animator.StringToHash("Base Layer.Punch");
	static int punchHoldState   = Animator.StringToHash("Base Layer.PunchHold");
	static int fallState    = Animator.StringToHash("Base Layer.Fall");
	static int hitState    = Animator.StringToHash("Base Layer.Hit");
	static int deathState    = Animator.StringToHash("Base Layer.Death");
	
	
	
	// Use this for initialization
	void Start () 
	{
		enemyState = transform.parent.GetComponent<EnemyState>();
		enemyMovement = transform.parent.GetComponent<EnemyMovement>();
		enemyAttack = transform.parent.GetComponent<EnemyAttack>();
		anim = GetComponent<Animator>();
		
		// Only with two layers is layer 1 given full weight.
		if(anim.layerCount ==2)						// Reset the weight of the animation (idle rotation problem)
		{
			anim.SetLayerWeight(1, 1);
		}
		
		player = GameObject.FindGameObjectWithTag("Player");
		playerAnim = player.GetComponentInChildren<Animator>();
		playerStats = player.GetComponent<PlayerStats>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Read before the parameters change so the knockback-hold check below sees this frame's
		// state.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		
		// speed feeds the animator's Speed parameter: 1 walks for patrol and chase, 0 stands still for attack.
		float speed = 0;
		
		if (enemyState.currentState == EnemyState.enemyState.patrol)  
		{
			speed = 1;
		}
	
		else if(enemyMovement.currentDirection == EnemyMovement.direction.leftFacing && enemyState.currentState == EnemyState.enemyState.chase)	// Turn the correct way
		{
			anim.SetBool("isPunch", false);
			
			playerAnim.SetBool("isKnockback", false);
			speed = 1;
		}
		else if(enemyMovement.currentDirection == EnemyMovement.direction.rightFacing && enemyState.currentState == EnemyState.enemyState.chase)
		{
			anim.SetBool("isPunch", false);
			playerAnim.SetBool("isKnockback", false);
			speed = 1;
		}
		else if(enemyState.currentState == EnemyState.enemyState.attack)
		{
			anim.SetBool("isPunch", true);						// Punch the player
			speed = 0;
		}
		else
		{
			// Any state other than patrol, chase or attack also clears the player's knockback
			// flag.
			playerAnim.SetBool("isKnockback", false);				// If there is no knockback then set boolean to false
		}
		
		if(enemyMovement.isKnockback)							// Apply knockback animation if the player is punched
		{
			anim.SetBool("isKnockback", true);
		}
		// Reaching the hold state ends the knockback both in the animator and on the movement
		// script, so it plays once.
		if(currentBaseState.IsName("Base Layer.KnockbackHold"))		// Once the animation is complete stop the loop
		{
			anim.SetBool("isKnockback", false);
			enemyMovement.isKnockback = false;
		}
		

		// Set animation values
		anim.SetFloat("Speed", speed);
		anim.speed = animSpeed;									

		// Read again after setting parameters so the punch and death checks use the latest state.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		
		if(anim.layerCount == 2)
			layer2CurrentState = anim.GetCurrentAnimatorStateInfo(1);
		
		
		// When the player has been punched then set the animation to default and trigger the damage
		if(currentBaseState.IsName("Base Layer.PunchHold"))		// Once the animation is complete stop animating
		{
			anim.SetBool("isPunch", false);
			enemyAttack.reduceTargetHealth = true;					// Trigger damage
		}
		
		// The animated child removes itself once it reaches the Death state.
		if(currentBaseState.IsName("Base Layer.Death"))
		{
			Destroy(gameObject);
		}
	}
	
	// Detect punch hit
	void OnTriggerEnter(Collider other)
	{	
		// If the punch hits the enemy then play the animation
		if(other.gameObject.tag == "BoltzPunch" && Input.GetButtonDown("Fire1"))		// Hotfix: also need to check button because the punch trigger works when you aren't triggering the punch
		{
			anim.SetBool("isHit", true);
			Debug.Log ("Punch I");
		}
	}
	
	/// <summary>
	/// Same test while overlapping, so a press made after entering the trigger still registers.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "BoltzPunch" && Input.GetButtonDown("Fire1"))
		{
			anim.SetBool("isHit", true);
			Debug.Log ("Punch II");
		}
	}
}
