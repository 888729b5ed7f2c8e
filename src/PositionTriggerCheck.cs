/*
 * Each physics step while a collider stays inside this trigger, checks whether it is an
 * "enemy"-tagged EnemyLeftTowardsPlayer with health at or below zero.
 */
using UnityEngine;

public class PositionTriggerCheck : MonoBehaviour {

    public GameObject another;


	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "enemy" && col.gameObject.GetComponent<EnemyLeftTowardsPlayer>() != null)
        {
            if (col.gameObject.GetComponent<EnemyLeftTowardsPlayer>().enemyHealth <= 0.0f)
            {

            }

        }
        else
        {

        }
    }

}
