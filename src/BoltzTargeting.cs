/*
 * The list is filled once, at Start, with the enemies active then. Update re-sorts it by distance
 * every frame and sets BoltzAttack.target to the first one, or to null if the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;

// Keeps the enemies nearest first and hands the nearest to BoltzAttack
public class BoltzTargeting : MonoBehaviour {

	public List<GameObject> targets;

	void Start () {
		targets = new List<GameObject>(GameObject.FindGameObjectsWithTag("Enemy"));
	}

	void Update () {
		targets.Sort((a, b) => Vector3.Distance(a.transform.position, transform.position).CompareTo(Vector3.Distance(b.transform.position, transform.position)));
		if(targets.Count > 0)
		{
			GetComponent<BoltzAttack>().target = targets[0];
		}
		else
		{
			GetComponent<BoltzAttack>().target = null;
		}
	}
}
