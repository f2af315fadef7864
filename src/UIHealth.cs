/*
 * Shows one of four health icons, picked by the Health1 to Health4 flag, as full, half or empty
 * from the player's Health on a 0 to 100 scale. Each icon covers 25 points and changes material
 * every 12.5 points. The icon stays hidden until the game starts.
 */
using UnityEngine;

public class UIHealth : MonoBehaviour {
	//UI Material for healthy, half, and empty
	
	public GameObject UIState;
	
	public Material FullHealth;
	public Material HalfHealth;
	public Material EmptyHealth;

	//Player
	public GameObject Player;

	//test bool
	public bool Health1;
	/// <summary>
	/// If several flags are set, the checks run in the order 4, 3, 2, 1, and the last block that
	/// matches sets the material.
	/// </summary>
	public bool Health2;
	public bool Health3;
	public bool Health4;
	// Use this for initialization
	void Start () {
		renderer.material = FullHealth;
		renderer.enabled = false;
	}

	// Update is called once per frame
	void Update () {
		if(UIState.GetComponent<UIStateHandler>().isStart == true){
			renderer.enabled = true;
		}
		
		// Icon 4 is full above 87.5, half above 75, else empty; a boundary takes the lower one.
		if(Health4){
			if(Player.GetComponent<PlayerStats>().Health > (7.00f/8.00f)*100){
				renderer.material = FullHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (7.00f/8.00f)*100 && Player.GetComponent<PlayerStats>().Health > (6.00f/8.00f)*100f)
			{
				renderer.material = HalfHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (6.00f/8.00f)*100){
				renderer.material = EmptyHealth;
			}
		}
		
		// Icon 3 is full above 62.5, half above 50, and empty otherwise; with Health at 70, icon 4
		// is empty while icon 3 is full.
		if(Health3){
			if(Player.GetComponent<PlayerStats>().Health > (5.00f/8.00f)*100){
				renderer.material = FullHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (5.00f/8.00f)*100 && Player.GetComponent<PlayerStats>().Health > (4.00f/8.00f)*100)
			{
				renderer.material = HalfHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (4.00f/8.00f)*100){
				renderer.material = EmptyHealth;
			}
		}
		// Icon 2 is full above 37.5, half above 25, and empty otherwise.
		if(Health2){
			if(Player.GetComponent<PlayerStats>().Health > (3.00f/8.00f)*100){
				renderer.material = FullHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (3.00f/8.00f)*100 && Player.GetComponent<PlayerStats>().Health > (2.00f/8.00f)*100)
			{
				renderer.material = HalfHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (2.00f/8.00f)*100){
				renderer.material = EmptyHealth;
			}
		}
		
		// Icon 1 is full above 12.5, half above 0, and empty at 0.
		if(Health1){
			if(Player.GetComponent<PlayerStats>().Health > (1.00f/8.00f)*100){
				renderer.material = FullHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= (1.00f/8.00f)*100 && Player.GetComponent<PlayerStats>().Health > 0){
				renderer.material = HalfHealth;
			}
			if(Player.GetComponent<PlayerStats>().Health <= 0){
				renderer.material = EmptyHealth;
			}		}

	

	}
}
