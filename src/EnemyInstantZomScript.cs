using UnityEngine;

/// <summary>
/// Spawns up to "enemys" enemies at set points, first at 2 s and then one per second.
/// </summary>
public class EnemyInstantZomScript : MonoBehaviour {

	public GameObject[] Enemy;
	public GameObject[] zomPos;

	public float timeGap1;
	public float timeGap2;

	public int enemys=10;
	
	// Use this for initialization
	void Start () {
	
	Invoke("Enemyinstance",2.0f);

	}


	void Enemyinstance()
	{
		if(enemys>0)
		{
			// The int Range upper bound is exclusive, so the last Enemy and zomPos entries are
			// never chosen. Position and rotation come from two separate random picks.
			Instantiate(Enemy[Random.RandomRange(0,Enemy.Length-1)],zomPos[Random.Range(0,zomPos.Length-1)].transform.position,zomPos[Random.Range(0,zomPos.Length-1)].transform.rotation);

			enemys-=1;
			Invoke("Enemyinstance1",1.0f);

		}
		else
		{
			CancelInvoke();
		}
	}

	void Enemyinstance1()
	{
		
		// The test is >= 0 here, unlike the first call, so one more spawn runs when the count
		// reaches 0.
		if(enemys>=0)
		{
			Instantiate(Enemy[Random.RandomRange(0,Enemy.Length-1)],zomPos[Random.RandomRange(0,zomPos.Length-1)].transform.position,zomPos[Random.RandomRange(0,zomPos.Length-1)].transform.rotation);
			enemys-=1;
			Invoke("Enemyinstance1",1.0f);
			
		}
		else
		{
			CancelInvoke();
		}
	}
}
