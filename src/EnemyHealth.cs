using UnityEngine;

public class EnemyHealth : MonoBehaviour 
{
	public int maxHealth = 100;
	public int curHealth = 100;
	public float healthBarLength;
	private Transform target;

	// Use this for initialization
	void Start () 
	{
		GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
		target = playerObject.transform;
		healthBarLength = Screen.width / 2; 
	}
	
	// Update is called once per frame
	void Update () 

	{
		// Adjusting by 0 each frame re-applies the clamps and refreshes the bar length.
		AdjustCurrentHealth (0);
	}
	
	void OnGUI()
	{
	}
	
	public void AdjustCurrentHealth(int adj)
	{
		curHealth += adj;
		if(curHealth < 0)
			curHealth = 0;
		
		// Health is clamped to 0..maxHealth, and maxHealth is kept at least 1 so the ratio below
		// never divides by zero.
		if(curHealth > maxHealth)
			curHealth = maxHealth;
		
		if(maxHealth < 1)
			maxHealth = 1;
		
		// Example: on an 800-pixel-wide screen with 50 of 100 health, the bar is 400 * 0.5 = 200.
		healthBarLength = (Screen.width / 2) * ((float)curHealth / maxHealth); 	// Calculates the length of the health bar
		
		
		
	}
}
