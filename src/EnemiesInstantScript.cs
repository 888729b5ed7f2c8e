/*
 * Keeps two waiting enemies on each side, spawned at leftPos or rightPos and eased toward their
 * waypoints each frame, and feeds them into one fight slot per side. While either slot is empty,
 * Update queues Fight_go, which moves a waiting enemy into the slot. fight_Start then sends one
 * slot enemy at its target, and ReCreate respawns a missing waiting enemy. Once ties these calls
 * together so each refill sends at most one enemy. Start shows the environment for the saved
 * level, and mode 3 adds a countdown that ends the run.
 */
using UnityEngine;

public class EnemiesInstantScript : MonoBehaviour {

	public GameObject[] enemy_prefab;
	public GameObject leftPos;
	public GameObject rightPos;
	public GameObject levelTarget;
	public int enemyNum;
	public int towardsPlayer;
	public bool checkLeft;
	public bool checkRight;
	
	public GameObject leftPosEnemy;
	public GameObject rightPosEnemy;
	
	public GameObject leftTarget;
	public GameObject rightTarget;
	
	public GameObject waitingObj;
	
	public int instantCountLeft;
	public int instantCountRight;
	
	public GameObject rw1;
	public GameObject rw2;
	public GameObject lw1;
	public GameObject lw2;

	public GameObject l1;
	public GameObject l2;
	public GameObject r1;
	public GameObject r2;
	/// <summary>
	/// Set when fight_Start sends an enemy and cleared whenever a slot is refilled or a pair is
	/// spawned, so only one enemy is sent per refill.
	/// </summary>
	bool Once;
	
	/// <summary>
	/// While true, Update pulls the matching waiting enemy toward its waypoint. Fight_go clears it
	/// when that enemy takes a slot, so Update stops overriding its position.
	/// </summary>
	bool l1Move;
	bool l2Move;
	bool r1Move;
	bool r2Move;

	public GameObject player;
	/// <summary>
	/// Set in Start to the most recently started instance.
	/// </summary>
	public static EnemiesInstantScript enemyInstant_ref;

	public UILabel timer;
	public UILabel enemyKillSurviveLabel;



	public bool leftEnemy;
	public bool rightEnemy;

	/// <summary>
	/// Seconds left in mode 3, counted down in Update.
	/// </summary>
	public float time;

	public GameObject[] environments;
   

	//survival
	public int enimyKillSur;

	void Start ()
	{
		player=GameObject.FindWithTag("Player");
	enemyInstant_ref=this;

		// All environments are hidden first so only the one for the level shows; a levelNo outside
		// 0 to 29 leaves every one hidden.
		for(int i=0;i<environments.Length;i++)
		{
			environments[i].SetActive(false);

		}

		// Each block of five levels maps to one environment: levelNo 7 falls in 5 to 9 and shows
		// environments[1].
		if(PlayerPrefs.GetInt("levelNo")>=0 && PlayerPrefs.GetInt("levelNo")<=4)
		{
			environments[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")>=5 && PlayerPrefs.GetInt("levelNo")<=9)
		{
			environments[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")>=10 && PlayerPrefs.GetInt("levelNo")<=14)
		{
			environments[2].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")>=15 && PlayerPrefs.GetInt("levelNo")<=19)
		{
			environments[3].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")>=20 && PlayerPrefs.GetInt("levelNo")<=24)
		{
			environments[4].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")>=25 && PlayerPrefs.GetInt("levelNo")<=29)
		{
			environments[5].SetActive(true);
		}
	}

	void Update ()
	{
	enemyKillSurviveLabel.text=enimyKillSur.ToString();
	// Saved every frame so ResultScene can read the current count from "enemyKill".
	PlayerPrefs.SetInt("enemyKill",enimyKillSur);

	if(PlayerPrefs.GetInt("mode")==3)
	{
		timer.GetComponent<UILabel>().enabled=true;
		time -= Time.deltaTime;
		// For time 125, minutes is about 2.08 and seconds is 5, shown as 02:05 after flooring.
		float minutes = time / 60;
		float seconds = time % 60;
		timer.text = Mathf.Floor(minutes).ToString ("00")+":" + Mathf.Floor(seconds).ToString ("00");
		// Running out of time counts as a win (result 1). It scores 100 per kill and saves the
		// player's health as playerStars, which ResultScript turns into stars.
		if (time <= 0)
		{
			timer.text = "0:00";
			PlayerPrefs.SetInt("result",1);
			PlayerPrefs.SetInt("survivalScore",enimyKillSur*100);
            PlayerPrefs.SetFloat("playerStars",PlayerHealthScript.playerHealth_ref.playerHealth);
			Application.LoadLevel("ResultScene");
		}
	}
	else
		timer.GetComponent<UILabel>().enabled=false;
		
		///////////left//////////
		if(instantCountLeft==0)
		{
			// Once the counter is nonzero this block does not run again, so later left enemies
			// come only from ReCreate.
			instantCountLeft=1;
			Once=false;
			//Instantiate random characters l1 and l2
			enemyNum=Random.Range(0,enemy_prefab.Length);
			l1=Instantiate(enemy_prefab[enemyNum],leftPos.transform.position,Quaternion.identity)as GameObject;
		    // Left enemies get offsetx 1 and right ones -1.
		    l1.GetComponent<EnemyLeftTowardsPlayer>().offsetx=1.0f;
		    enemyNum=Random.Range(0,enemy_prefab.Length);
			l2=Instantiate(enemy_prefab[enemyNum],leftPos.transform.position,Quaternion.identity)as GameObject;
		    l2.GetComponent<EnemyLeftTowardsPlayer>().offsetx=1.0f;
			l1Move=true;
			l2Move=true;
		}

		
		///////////Right///////////
		if(instantCountRight==0)
		{
			instantCountRight=1;
			Once=false;
			enemyNum=Random.Range(0,enemy_prefab.Length);						
			r1=Instantiate(enemy_prefab[enemyNum],rightPos.transform.position,Quaternion.identity)as GameObject;
		    r1.GetComponent<EnemyLeftTowardsPlayer>().offsetx=-1.0f;
			enemyNum=Random.Range(0,enemy_prefab.Length);
			r2=Instantiate(enemy_prefab[enemyNum],rightPos.transform.position,Quaternion.identity)as GameObject;
			r2.GetComponent<EnemyLeftTowardsPlayer>().offsetx=-1.0f;
			r1Move=true;
			r2Move=true;
		}

		
		if(l1Move)
		{
			// A factor of 0.03 per frame covers 3% of the remaining gap, so the enemy slows as it
			// nears the waypoint; at 60 fps about 84% of the gap closes in a second. Rotation is
			// copied outright.
			l1.transform.position=Vector3.Lerp(l1.transform.position, lw1.transform.position, 0.03f);
			l1.transform.rotation=lw1.transform.rotation;
		}
		if(l2Move)
		{
			l2.transform.position=Vector3.Lerp(l2.transform.position, lw2.transform.position, 0.03f);
			l2.transform.rotation=lw2.transform.rotation;
		}
		if(r1Move)
		{
			r1.transform.position=Vector3.Lerp(r1.transform.position, rw1.transform.position, 0.03f);
			r1.transform.rotation=rw1.transform.rotation;
		}
		if(r2Move)
		{
			r2.transform.position=Vector3.Lerp(r2.transform.position, rw2.transform.position, 0.03f);
			r2.transform.rotation=rw2.transform.rotation;
		}

		
		// Checked every frame, so another Fight_go is queued each frame while a slot is empty;
		// Fight_go fills only slots that are still empty.
		if(leftPosEnemy==null || rightPosEnemy==null)
		{
			Invoke("Fight_go",1.0f);
		}
		
	}
	
	public void Fight_go ()
	{
		if(leftPosEnemy==null)
		{
			// Random.Range with int bounds excludes 2, so this picks l1 or l2 with equal chance,
			// unless one of them has died and not yet been replaced.
			towardsPlayer=l1==null ? 1 : l2==null ? 0 : Random.Range(0,2);
			if(towardsPlayer==0)
			{
				leftPosEnemy=l1;
				l1Move=false; 
			}
			if(towardsPlayer==1)
			{
				leftPosEnemy=l2;
				l2Move=false; 
			}
			// Clearing Once lets fight_Start send an enemy again now that this slot holds a new
			// one.
			Once = false;
		}
		
		if(rightPosEnemy==null)
		{
			towardsPlayer=r1==null ? 1 : r2==null ? 0 : Random.Range(0,2);
			if(towardsPlayer==0)
			{
				rightPosEnemy=r1;	
				r1Move=false; 
			}
			if(towardsPlayer==1)
			{
				rightPosEnemy=r2;
				r2Move=false;
			}
			Once = false;
		}
		Invoke("fight_Start",0.1f);
	}
	
	public void fight_Start ()
	{
		// Both slot objects must be present and active. Once makes repeated calls from the queued
		// Fight_go invocations do nothing until a slot is refilled.
		if(rightPosEnemy.activeSelf && leftPosEnemy.activeSelf && Once==false)
		{
			Once=true;
			// The int Range gives 0 or 1, so the left or right slot enemy is sent with equal
			// chance while the other keeps waiting in its slot.
			int rnd=Random.Range(0,2);
			if(rnd==0)
			{
				leftEnemy=true;
				rightEnemy=false;
			
				// Enabling the mover, giving it the side's target and starting the walk animation
				// together set the chosen enemy moving.
				leftPosEnemy.GetComponent<EnemyLeftTowardsPlayer>().enabled=true;
				leftPosEnemy.GetComponent<EnemyLeftTowardsPlayer>().target=leftTarget;
				leftPosEnemy.GetComponent<Animator>().SetBool("walk",true);
			}
			else if(rnd==1)
			{
				leftEnemy=false;
				rightEnemy=true;
			    rightPosEnemy.GetComponent<EnemyLeftTowardsPlayer>().enabled=true;
			    rightPosEnemy.GetComponent<EnemyLeftTowardsPlayer>().target=rightTarget;
			    rightPosEnemy.GetComponent<Animator>().SetBool("walk",true);
			}

		
			// Half a second later at most one missing waiting enemy is respawned.
			Invoke("ReCreate",0.5f);

		}
	}
	
	
	public void ReCreate ()
	{
		// Checks l1, l2, r1, r2 in order and refills only the first that is null; if l2 and r1 are
		// both gone, only l2 respawns now. A slot enemy still counts as present here until its
		// object is destroyed.
		if(l1==null)
		{
			enemyNum=Random.Range(0,enemy_prefab.Length);
			l1=Instantiate(enemy_prefab[enemyNum],leftPos.transform.position,Quaternion.identity)as GameObject;
			l1.GetComponent<EnemyLeftTowardsPlayer>().offsetx=1.0f;
			l1Move=true;
		}
		else if(l2==null)
		{
			enemyNum=Random.Range(0,enemy_prefab.Length);
			l2=Instantiate(enemy_prefab[enemyNum],leftPos.transform.position,Quaternion.identity)as GameObject;
			l2.GetComponent<EnemyLeftTowardsPlayer>().offsetx=1.0f;
			l2Move=true;
		}
		else if(r1==null)
		{
			enemyNum=Random.Range(0,enemy_prefab.Length);
			r1=Instantiate(enemy_prefab[enemyNum],rightPos.transform.position,Quaternion.identity)as GameObject;
			r1.GetComponent<EnemyLeftTowardsPlayer>().offsetx=-1.0f;
			r1Move=true;
		}
		else if(r2==null)
		{
			enemyNum=Random.Range(0,enemy_prefab.Length);
			r2=Instantiate(enemy_prefab[enemyNum],rightPos.transform.position,Quaternion.identity)as GameObject;
			r2.GetComponent<EnemyLeftTowardsPlayer>().offsetx=-1.0f;
			r2Move=true;
		}
	} 
}
