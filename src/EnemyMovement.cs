using UnityEngine;

public class EnemyMovement : MonoBehaviour 
{
	public enum direction
	{
		leftFacing = 0,
		rightFacing = 1,
	}
	private EnemyState enemyState;

	public GameObject combatArea;
	
	private GameObject targetPlayer;
	public float speed = 2.0f;
    public float ChaseDistance = 6.0f;
	public bool isEnemyHit;
	public float AttackDistance;
    public direction currentDirection;
	public bool isKnockback;
	// Use this for initialization
	void Start () 
	{
		enemyState = GetComponent<EnemyState>();
        targetPlayer = GameObject.FindGameObjectWithTag("Player");
		AttackDistance = 1.75f;                           //how close must it be to its target to start the attack
	}
	
	// Update is called once per frame
	void Update () 
	{
		AIMovement(Time.deltaTime);

	}

	// AI movement of enemy
	void AIMovement(float T)
	{
		float targetDistance = FindTargetDistance(targetPlayer.transform);
		// Distance bands: beyond ChaseDistance patrol, beyond AttackDistance chase, otherwise
		// attack if at least 1.5 away.
		if (targetDistance > ChaseDistance)
		{
			enemyState.currentState = EnemyState.enemyState.patrol;
		}
		else if (targetDistance > AttackDistance)
		{		
			// The enemy chases only when the player is in its combat area; otherwise it keeps its
			// current state and stays put.
			if(combatArea.GetComponent<CombatArea>().isPlayerInCombatArea)
			{
				enemyState.currentState = EnemyState.enemyState.chase;
				Vector3 currentPosition = transform.position;
				currentDirection = FindTargetDirection(targetPlayer.transform);
				if (currentDirection == direction.rightFacing) {
					// Moves speed units per second along x toward the player, independent of frame
					// rate.
					currentPosition.x = currentPosition.x + 1 * speed * T;	//positive current position plus speed overtime
				transform.rotation = RightTurnSmooth();					//smoothed transition between 2 points
				}
				else
				{
					currentPosition.x = currentPosition.x - 1 * speed * T;
					transform.rotation = LeftTurnSmooth();
				}
				transform.position = currentPosition;
			}
		}
		else if (combatArea.GetComponent<CombatArea>().isPlayerInCombatArea && targetDistance >= 1.5f)                                                              // at the point of attack distance starts attack
        {
			currentDirection = FindTargetDirection(targetPlayer.transform);
			if (currentDirection == direction.rightFacing)                      // Turn towards the player
			{
				transform.rotation = RightTurnSmooth();
			}
			else
			{
				transform.rotation = LeftTurnSmooth();
			}
			{
				enemyState.currentState = EnemyState.enemyState.attack;             //attack if target distance is less than attack distance
			}
        }
	}
	
    //Turn Towards the Player

	//turn on the RIGHT AXISSSS
	Quaternion RightTurn()
	{
		return Quaternion.AngleAxis(90, Vector3.up);				//right angles
	}
		
	Quaternion LeftTurn()
	{
		return Quaternion.AngleAxis(270, Vector3.up);				//left angles
	}

    Quaternion RightTurnSmooth()
	{
		// Looking along +x with pitch and roll zeroed gives a pure yaw facing right.
		Vector3 euler = Quaternion.LookRotation(new Vector3(1, 0, 0)).eulerAngles;		// Take the current angle of the player
		euler.x = 0;
		euler.z = 0;
		// A factor of deltaTime * 3 moves part of the way each frame, so turning eases in over
		// several frames.
		return Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 3.0f);		// Slowly rotate the player (originally the rotation sucked)
	}
	
	
    Quaternion LeftTurnSmooth()
	{
		Vector3 euler = Quaternion.LookRotation(new Vector3(-1, 0, 0)).eulerAngles;
		euler.x = 0;
		euler.z = 0;
		return Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 3.0f);
	}
	
	direction FindTargetDirection(Transform targetTransform)												//find target direction using target transform, direction is determined by target vector x compared to transform vector 
	{
		Vector3 targetPosition = targetTransform.position;
		// Equal x counts as right-facing.
		if (targetPosition.x < transform.position.x)			//find the direction of the target
		{
			return direction.leftFacing;
		}
		else
		{
			return direction.rightFacing;
		}
	}
	
	float FindTargetDistance(Transform targetTransform)		//find distance between target and the player
	{
		// Measures to targetPlayer, not to the transform passed in.
		return Vector3.Distance(targetPlayer.transform.position, transform.position);
	}
}
