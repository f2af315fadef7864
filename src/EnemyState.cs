using UnityEngine;

public class EnemyState : MonoBehaviour {

	private Vector3 patrolLocation;
	private float patrolRange;
	public enum enemyState
	{
		idle			= 0,
		chase			= 1,
		attack			= 2,
		patrol			= 3,
		death			= 4,
	}
	
	public enemyState currentState;
	public ParticleSystem explosion;
	public Transform wayPoint1;
	public Transform wayPoint2;
	public GameObject player;
	// Use this for initialization
	void Start () 
	{

		currentState = enemyState.idle;  	// enemy will spawn idle
		// Patrol runs from the waypoint with the smaller x across the gap between the two
		// waypoints.
		patrolRange = Mathf.Abs(wayPoint2.position.x - wayPoint1.position.x);
		if (wayPoint2.position.x > wayPoint1.position.x)
		{
			patrolLocation = wayPoint1.position;
		}
		else
		{
			patrolLocation = wayPoint2.position;
		}
		// BoltzTargeting on this object is edited when the enemy dies.
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckStateChange();

		switch(currentState)
		{
			case enemyState.idle:
				break;
				
			case enemyState.chase:
				break;
			
			case enemyState.attack:
				break;
				
			case enemyState.patrol:               // chase and go back
				float fX;														//creates a float along X axis
				// Outside the waypoint span the enemy walks back at one unit per second before
				// patrolling resumes.
				if(transform.position.x > patrolLocation.x + patrolRange) 					//if gameobject x is bigger than the right waypoint move back towards the patrol line
				{
					transform.Translate(-Time.deltaTime,0.0f,0.0f);
					transform.rotation = LeftTurnSmooth();	//turns as well
				}
				else if(transform.position.x < patrolLocation.x)					//if gameobject x is smaller than the left waypoint move forward towards the patrol line
				{
					transform.Translate(Time.deltaTime,0.0f,0.0f);
					transform.rotation = RightTurnSmooth();
				}
				else
				{
					// PingPong swings fX between the left waypoint and patrolRange beyond it; with
					// the left point at 2 and a range of 4, fX goes 2 to 6 and back.
					fX = patrolLocation.x + Mathf.PingPong(Time.time,patrolRange);        //PingPong between 2 patrol points over elapsed time

					// Faces the direction of this frame's step before snapping position to fX.
					if (fX > transform.position.x) 
					{
						transform.rotation = RightTurnSmooth();
					}
					else
					{
						transform.rotation = LeftTurnSmooth();
					}
					// Position is set outright, so the enemy can jump to the ping-pong point on
					// re-entering the span.
					transform.position = new Vector3(fX, transform.position.y, transform.position.z);
				}
				break;
				
			case enemyState.death:
				//remove the number 0 gameobject from the array
				player.GetComponent<BoltzTargeting>().targets.RemoveAt(0);
				Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity); //show explosion
				// Destroyed the same frame the death state is seen, so this case runs only once.
				Destroy(gameObject); 	// instant death
				break;
				
		}
	}
	
	void DelayedDestory()
	{
		Destroy (gameObject); 
	}
	
	Quaternion RightTurn()
	{
		return Quaternion.AngleAxis(90, Vector3.up);
	}
	
	Quaternion LeftTurn()
	{
		return Quaternion.AngleAxis(270, Vector3.up);
	}
	
	Quaternion RightTurnSmooth()
	{
		Vector3 euler = Quaternion.LookRotation(new Vector3(1, 0, 0)).eulerAngles;		// Take the current angle of the player
		euler.x = 0;
		euler.z = 0;
		// Turns faster here than in EnemyMovement: factor 10 instead of 3.
		return Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 10.0f);		// Slowly rotate the player (originally the rotation sucked)
	}
	
	
    Quaternion LeftTurnSmooth()
	{
		Vector3 euler = Quaternion.LookRotation(new Vector3(-1, 0, 0)).eulerAngles;
		euler.x = 0;
		euler.z = 0;
		return Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 10.0f);
	}
	
	void CheckStateChange()                     // Handle the enemy states with the if statments
	{
		// Any health at or below 0 forces death, overriding whatever state movement set this
		// frame.
		EnemyHealth eH = (EnemyHealth)GetComponent("EnemyHealth");
		
		if (eH.curHealth <= 0)
		{
			currentState = enemyState.death;	
		}
	}
}
