using UnityEngine;

// Need animator
[RequireComponent(typeof(Animator))]

public class BoltzAnimation : MonoBehaviour 
{	
	public float animSpeed = 1.5f;
	
	// Instantiate reference
	private Animator anim;							
	private AnimatorStateInfo currentBaseState;
	private AnimatorStateInfo layer2CurrentState;
	private int buttonCount;
	private float buttonCooler = 0.5f;
	private BoltzMovement boltzMoveClass;
	public PlayerStats boltzStatsClass;
	private int punchTimer;
	private int uppercutTimer;
	private int bashTimer;
	
	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();
		if(anim.layerCount ==2)						// Reset the weight of the animation (idle rotation problem)
		{
			anim.SetLayerWeight(1, 1);
		}
		
		 
		boltzMoveClass = (BoltzMovement)transform.parent.GetComponent("BoltzMovement");		//Reference the parent object to move script
		boltzStatsClass = (PlayerStats)transform.parent.GetComponent("PlayerStats");		//Reference the parent object to stats script
		bashTimer = 0;																		// Initilizing to 0

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(boltzMoveClass.isKnockback)							// With the knockback that has occured, set the knockback animation
		{
			anim.SetBool("isKnockback", true);
		}
		// Uses the state read last frame, since currentBaseState is only refreshed further down.
		if(currentBaseState.IsName("Base Layer.KnockbackHold"))		// Turns to idle after the animation has finished
		{
			anim.SetBool("isKnockback", false);			
		}
		

		float h = 0;
		// Speed is 0 or 1, so the animation, not the stick, sets how fast walking looks.
		if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow))				// Make the movement a bit better, move not by speed but rather by animation speed
		{
			h = 1;
		}
		else
		{
			h = 0;
		}
		
		
		// Set animation values
		anim.SetFloat("Speed", h);
		anim.speed = animSpeed;
		
		if(boltzMoveClass.isJump == true)
		{
			anim.SetBool("isJump", true);
		}
		else
		{
			anim.SetBool("isJump", false);
		}
		
		
		if(boltzMoveClass.wallJump == true)
		{
			anim.SetBool("isWallJump", true);
		}
		else
		{
			anim.SetBool("isWallJump", false);
		}
		
		// A control press starts a punch; the IdleCombat check below decides whether it continues.
		if(Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
		{
			anim.SetBool("isPunch", true);
		}
		
		
		// Read after the bools are set, for the bash, combat and checkpoint checks below.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		
		// Bash timer based on counter
		if(currentBaseState.IsName("Base Layer.Bash"))
		{
			// Counts frames spent in Bash; only past 10 frames can BoltzAttack deal damage, so a
			// short tap does none.
			bashTimer += 1;
			if(bashTimer > 10)
			{
				transform.parent.GetComponent<BoltzAttack>().isPunching = true;		// BoltzAttack script, if true then pain the enemy
			}
			else
			{
				transform.parent.GetComponent<BoltzAttack>().isPunching = false;		// If it is a single punch, no painy for you
			}
		}
		
		
		// When the player is doing the fast slash, define a attack timer and release when released
		if(currentBaseState.IsName("Base Layer.IdleCombat"))								// If the current state of the animation is idle combat, then revert the animation
		{
			if(Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))		// If the player continues to attack, set to punch once again
			{
				anim.SetBool("isPunch", true);
			}
			else
			{
				anim.SetBool("isPunch", false);
			}
			anim.SetInteger("TapCount", 0);								// set tap count to 0
			
			
			transform.parent.GetComponent<BoltzAttack>().isPunching = false;
			bashTimer = 0;
			
		}

		// The checkpoint flag stays raised until the CheckpointStatic state clears it in both
		// places, so the animation plays once per checkpoint.
		if(boltzStatsClass.isCheckPoint)
		{
			anim.SetBool("isCheckPoint", true);
			// If the player is jumping, then the anim will get interupted
			// Setting animation bools true and then removing them after animation
		}	
		
		if(currentBaseState.IsName("Base Layer.CheckpointStatic"))
		{
			anim.SetBool("isCheckPoint", false);
			boltzStatsClass.isCheckPoint = false;
		}
		
		if(boltzStatsClass.isVictory)
		{
			anim.SetBool("isVictory", true);
		}
		else
		{
			anim.SetBool("isVictory", false);
		}
		
	}
}
