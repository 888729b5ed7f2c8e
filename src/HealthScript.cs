/*
 * Logs a message when a collider tagged enemy enters this trigger.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour {

	public HealthScript()
	{
		
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="enemy")
		{
			Debug.Log("enemy");
		}
	}
}
