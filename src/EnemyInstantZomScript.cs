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
			// The int Range upper bound is exclusive, so Length lets every Enemy and zomPos entry be
			// chosen. Position and rotation come from the same spawn point.
			int p=Random.Range(0,zomPos.Length);
			Instantiate(Enemy[Random.RandomRange(0,Enemy.Length)],zomPos[p].transform.position,zomPos[p].transform.rotation);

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
		
		// The same test as the first call, so "enemys" zombies are spawned in all.
		if(enemys>0)
		{
			int p=Random.RandomRange(0,zomPos.Length);
			Instantiate(Enemy[Random.RandomRange(0,Enemy.Length)],zomPos[p].transform.position,zomPos[p].transform.rotation);
			enemys-=1;
			Invoke("Enemyinstance1",1.0f);
			
		}
		else
		{
			CancelInvoke();
		}
	}
}
