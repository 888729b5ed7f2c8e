/*
 * Runs one level of a wave game. The level number stored in PlayerPrefs picks the scenery, the
 * kill target and whether a boss ends the level. Update spawns one enemy at a time from the left
 * or right spawn point and waits until that enemy's object is destroyed. It then calls Result,
 * which decides whether to spawn another enemy or finish. Finishing happens directly through
 * resultCheck, or on levels 9, 19 and 29 through bossCheck once the boss object is destroyed. The
 * finish writes the score, total score, unlock progress and remaining health to PlayerPrefs and
 * loads ResultScene.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour {

	/// <summary>
	/// Prefabs to spawn. CreateEnemy picks any index with equal chance, so the array must not be
	/// empty.
	/// </summary>
	public GameObject [] enemies;

	public int enemyNum;
	/// <summary>
	/// Kill total. This class never changes it, but it shows it, saves it as enemyKill each frame,
	/// compares it with the level threshold in Result and multiplies it for the score.
	/// </summary>
	public int enemyCount;

	/// <summary>
	/// 0 spawns on the left and 1 on the right. It is drawn in CreateEnemy only for levels 1 and
	/// above.
	/// </summary>
	public int direction;


	/// <summary>
	/// Requests a spawn on the next pass through Update, which clears it before spawning so each
	/// request gives exactly one enemy.
	/// </summary>
	public bool create;
	/// <summary>
	/// These two record the side of the latest spawn, and the boss branches in Result also set
	/// them.
	/// </summary>
	public bool rightCheck;
	public bool leftCheck;
	public bool resultCheck;
	public bool bossCheck;

	public GameObject leftPos;
	public GameObject rightPos;

	public GameObject leftPosTarget;
	public GameObject rightPosTarget;

	public GameObject enemyObjright;
	public GameObject enemyObjleft;

	/// <summary>
	/// Set to one of boss when a boss level reaches its threshold. Update ends the level once it
	/// becomes null.
	/// </summary>
	public GameObject bossChar;


	/// <summary>
	/// Static handle to the instance whose Start ran last.
	/// </summary>
	public static LevelsScript myScript;

	public GameObject[] environments;
	public GameObject[] boss;
	public GameObject[] players;

	public UILabel levelDisplay;
	public UILabel timer;
	public UILabel enemyTargetLabel;
	public UILabel enemyCountLabel;

	public int levelScore;		
	public int levelTarget;	
	/// <summary>
	/// Guards the finish block so the score is added and the scene loaded at most once, even if
	/// resultCheck is set again.
	/// </summary>
	public bool once;

	/// <summary>
	/// Hides every boss and environment first so that only the one picked below is active. Each
	/// environment serves five levels, e.g. level 12 falls in 10-14 and shows environments[2].
	/// Levels outside 0-29 show none, and a missing levelNo key reads as 0.
	/// </summary>
	void Start()
	{
		create = true;


		myScript = this;
		for(int i=0; i<boss.Length; i++)
		{
			boss[i].SetActive(false);
		}
		for(int i=0; i<environments.Length; i++)
		{
			environments[i].SetActive(false);
		}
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
		// Fills the target label before the first frame.
		Target();
	}

	void Update()
	{
		Target();
		enemyCountLabel.text = enemyCount.ToString ();
		// Saved every frame so the latest count is already stored when the scene changes below.
		PlayerPrefs.SetInt("enemyKill",enemyCount);

		if(create)
		{
			create = false;
			CreateEnemy();
		}

		// Destroyed Unity objects compare equal to null, so this holds once the current enemy is
		// gone. Create is set before Result, so Result only clears it to stop spawning. If Result
		// changes nothing (health at zero or below, or a level outside 0-29), another enemy spawns
		// next frame.
		if(enemyObjright==null && enemyObjleft==null)
		{

			create = true;
			Result();
		}
		// Checked after Result in the same frame, so a threshold reached now ends the level at
		// once.
		if (resultCheck) 
		{		
			resultCheck = false;
			if (!once) 
			{
				once = true;
				PlayerPrefs.SetInt ("result", 1);			
				// Each kill is worth 200 points, e.g. 9 kills give 1800. On a boss level the boss
				// counts as a kill too.
				levelScore = enemyCount * 200;				
				PlayerPrefs.SetInt ("levelScore", levelScore);				
				// Adds onto the stored total, e.g. 3000 plus 1800 gives 4800.
				PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + levelScore);					
				// Only when the played level equals highLevel does it rise by one. For example,
				// level 4 with highLevel 4 sets it to 5, while replaying level 2 leaves it
				// unchanged.
				if (PlayerPrefs.GetInt ("levelNo") == PlayerPrefs.GetInt ("highLevel")) 
				{
					PlayerPrefs.SetInt("highLevel",PlayerPrefs.GetInt("highLevel")+1);
				}			
				PlayerPrefs.SetFloat ("playerStars", PlayerHealthScript.playerHealth_ref.playerHealth);				
				Application.LoadLevel ("ResultScene");
			}
		}

		// Runs after the finish block, so a destroyed boss sets resultCheck here and the level
		// ends on the next frame.
		if(bossChar==null && bossCheck)
		{
			bossCheck=false;
			resultCheck = true;
		}
	}

	/// <summary>
	/// Level 0 always spawns on the right. Level 1 and above picks a side with Random.Range(0,2),
	/// which returns 0 or 1 because the integer upper bound is exclusive. A negative levelNo spawns
	/// nothing.
	/// </summary>
	public void CreateEnemy()
	{
		enemyNum = Random.Range (0, enemies.Length);				
		if(PlayerPrefs.GetInt("levelNo")==0)
		{
			Right();
		}	

		else if(PlayerPrefs.GetInt("levelNo")>=1)
		{
			direction = Random.Range(0,2);				

			if(direction==0)
			{
				Left ();
			}
			else
			{
				Right();
			}
		}
	}

	/// <summary>
	/// Spawns a copy of the chosen prefab at leftPos, sends its movement component toward
	/// leftPosTarget and starts the walk animation. The prefab needs EnemyLeftTowardsPlayer and
	/// Animator components. Only enemyObjleft is replaced, and the other reference still points at
	/// its destroyed object, so the both-null test in Update keeps working.
	/// </summary>
	public void Left()
	{
		enemyObjleft = (GameObject)Instantiate (enemies [enemyNum], leftPos.transform.position, leftPos.transform.rotation);	
		enemyObjleft.GetComponent<EnemyLeftTowardsPlayer>().enabled = true;
		enemyObjleft.GetComponent<EnemyLeftTowardsPlayer>().target = leftPosTarget;
		enemyObjleft.GetComponent<Animator>().SetBool("walk",true);
		// Left spawns use offsetx 1.0 and right spawns use -2.0.
		enemyObjleft.GetComponent<EnemyLeftTowardsPlayer>().offsetx = 1.0f;
		leftCheck = true;
		rightCheck = false;
	}

	/// <summary>
	/// Mirror of Left, using the right spawn point, rightPosTarget and enemyObjright.
	/// </summary>
	public void Right()
	{
		enemyObjright = (GameObject)Instantiate (enemies [enemyNum], rightPos.transform.position, rightPos.transform.rotation);		
		enemyObjright.GetComponent<EnemyLeftTowardsPlayer>().enabled = true;
		enemyObjright.GetComponent<EnemyLeftTowardsPlayer>().target = rightPosTarget;
		enemyObjright.GetComponent<Animator> ().SetBool ("walk", true);
		enemyObjright.GetComponent<EnemyLeftTowardsPlayer> ().offsetx = -2.0f;
		rightCheck = true;
		leftCheck = false;
	}

	/// <summary>
	/// Each level from 0 to 29 has its own kill threshold. Reaching it clears create and either
	/// sets resultCheck or, on levels 9, 19 and 29, activates boss 0, 1 or 2 and sets bossCheck.
	/// Below the threshold it sets create so Update spawns again. The thresholds match Target, e.g.
	/// level 19 needs 8 kills and shows /8.
	/// </summary>
	public void Result()
	{
		// With health at zero or below nothing here runs, so create stays as Update set it.
		if (PlayerHealthScript.playerHealth_ref.playerHealth > 0) 
		{
			if (PlayerPrefs.GetInt ("levelNo") == 0) 
			{			
				if (enemyCount >= 2) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 1) 
			{			
				if (enemyCount >= 2) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 2) 
			{			
				if (enemyCount >=3) 
				{				
					create = false;
					resultCheck = true;				
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 3)
		 	{			
				if (enemyCount >= 4)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 4) 
			{			
				if (enemyCount >= 5)
			 	{				
					create = false;
					resultCheck = true;				
				} 
				else 
				{
					create = true;
				}			
			} 	
			else if (PlayerPrefs.GetInt ("levelNo") == 5) 
			{			
				if (enemyCount >= 6)
			 	{				
					create = false;
					resultCheck = true;	
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 6) 
			{
				if (enemyCount >= 6) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 7) 
			{
				if (enemyCount >= 7) 
				{	
					create = false;
					resultCheck = true;
				} else
				 {
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 8)
		 	{
				if (enemyCount >= 8)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
					resultCheck = false;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 9)
		 	{
				if (enemyCount >= 9) 
				{
					create = false;
					bossCheck = true;
					// If this boss entry is null or destroyed, bossChar keeps its earlier value
					// while bossCheck is still set.
					if(boss[0]!=null)
					{
						bossChar = boss[0];
						bossChar.SetActive(true);
						leftCheck = true; rightCheck = false;
					}
				} 
				else 
				{
					create = true;
					rightCheck = false;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 10) 
			{
				if (enemyCount >= 9) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
					rightCheck = false;
				}
			}
			else if (PlayerPrefs.GetInt ("levelNo") == 11) 
			{			
				if (enemyCount >= 10)
		 		{
					create = false;
					resultCheck = true;				
				} 
				else
			 	{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 12)
		 	{			
				if (enemyCount >= 11)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 13) 
			{			
				if (enemyCount >= 11)
			 	{				
					create = false;
					resultCheck = true;				
				} 
				else 
				{
					create = true;
				}			
			} 	
			else if (PlayerPrefs.GetInt ("levelNo") == 14) 
			{			
				if (enemyCount >= 12)
			 	{				
					create = false;
					resultCheck = true;	
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 15) 
			{
				if (enemyCount >= 11) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 16) 
			{
				if (enemyCount >= 12) 
				{	
					create = false;
					resultCheck = true;
				} 
				else
			 	{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 17)
		 	{
				if (enemyCount >= 12)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 18)
		 	{
				if (enemyCount >= 13) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 19)
		 	{
				if (enemyCount >= 8)
			 	{
					create = false;
					bossCheck = true;
					if(boss[1]!=null)
					{
						bossChar = boss[1];
						bossChar.SetActive(true);
						leftCheck = false; rightCheck = true;
					}
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 20) 
			{
				if (enemyCount >= 14) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			}
			else if (PlayerPrefs.GetInt ("levelNo") == 21) 
			{			
				if (enemyCount >= 14)
		 		{
					create = false;
					resultCheck = true;				
				} 
				else
			 	{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 22)
		 	{			
				if (enemyCount >= 6)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 23) 
			{			
				if (enemyCount >= 7)
			 	{				
					create = false;
					resultCheck = true;				
				} 
				else 
				{
					create = true;
				}			
			} 	
			else if (PlayerPrefs.GetInt ("levelNo") == 24) 
			{			
				if (enemyCount >= 8)
			 	{				
					create = false;
					resultCheck = true;	
				} 
				else 
				{
					create = true;
				}			
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 25) 
			{
				if (enemyCount >= 9) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 26) 
			{
				if (enemyCount >= 10) 
				{	
					create = false;
					resultCheck = true;
				} 
				else
			 		{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 27)
		 	{
				if (enemyCount >= 10)
			 	{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 28)
		 	{
				if (enemyCount >= 11) 
				{
					create = false;
					resultCheck = true;
				} 
				else 
				{
					create = true;
				}
			} 
			else if (PlayerPrefs.GetInt ("levelNo") == 29)
		 	{
				if (enemyCount >= 11)
			 	{
					create = false;
					bossCheck = true;
					if(boss[2]!=null)
					{
						bossChar = boss[2];
						bossChar.SetActive(true);
						leftCheck = true; rightCheck = false;
					}
				} 
				else 
				{
					create = true;
				}
			} 
		}
	}
	/// <summary>
	/// Maps levelNo to the same thresholds Result uses and shows the result as "/n" beside the
	/// count, e.g. level 13 gives "/11". A level outside 0-29 leaves levelTarget at its previous
	/// value.
	/// </summary>
	public void Target()
	{

		if(PlayerPrefs.GetInt("levelNo")==0 || PlayerPrefs.GetInt("levelNo")==1)
		{
			levelTarget = 2;
		}
		else if(PlayerPrefs.GetInt("levelNo")==2)
		{
			levelTarget = 3;
		}
		else if(PlayerPrefs.GetInt("levelNo")==3)
		{
			levelTarget = 4;
		}
		else if(PlayerPrefs.GetInt("levelNo")==4)
		{
			levelTarget = 5;
		}
		else if(PlayerPrefs.GetInt("levelNo")==5 || PlayerPrefs.GetInt("levelNo")==6 || PlayerPrefs.GetInt("levelNo")==22)
		{
			levelTarget = 6;
		}
		else if(PlayerPrefs.GetInt("levelNo")==7 || PlayerPrefs.GetInt("levelNo")==23)
		{
			levelTarget = 7;
		}
		else if(PlayerPrefs.GetInt("levelNo")==8 || PlayerPrefs.GetInt("levelNo")==19 || PlayerPrefs.GetInt("levelNo")==24)
		{
			levelTarget = 8;
		}
		else if(PlayerPrefs.GetInt("levelNo")==9 || PlayerPrefs.GetInt("levelNo")==10 || PlayerPrefs.GetInt("levelNo")==25)
		{
			levelTarget = 9;
		}
		else if(PlayerPrefs.GetInt("levelNo")==11 || PlayerPrefs.GetInt("levelNo")==26 || PlayerPrefs.GetInt("levelNo")==27)
		{
			levelTarget = 10;
		}
		else if(PlayerPrefs.GetInt("levelNo")==12 || PlayerPrefs.GetInt("levelNo")==13 || PlayerPrefs.GetInt("levelNo")==15 || PlayerPrefs.GetInt("levelNo")==28 || PlayerPrefs.GetInt("levelNo")==29)
		{
			levelTarget = 11;
		}
		else if(PlayerPrefs.GetInt("levelNo")==14 || PlayerPrefs.GetInt("levelNo")==16 || PlayerPrefs.GetInt("levelNo")==17 )
		{
			levelTarget = 12;
		}
		else if(PlayerPrefs.GetInt("levelNo")==18 )
		{
			levelTarget = 13;
		}
		else if(PlayerPrefs.GetInt("levelNo")==20 || PlayerPrefs.GetInt("levelNo")==21 )
		{
			levelTarget = 14;
		}	
		enemyTargetLabel.text = "/" + levelTarget.ToString(); 
	}

	/// <summary>
	/// Only on level 0 does this raise highLevel, and only once. The "high" key reads 0 when
	/// missing and is set to 1, so later calls do nothing.
	/// </summary>
	public void LevelIncrement()
	{
		if(PlayerPrefs.GetInt("levelNo")==0)
		{
			if(PlayerPrefs.GetInt("high")==0)
			{
				PlayerPrefs.SetInt("high",1);
				PlayerPrefs.SetInt("highLevel",PlayerPrefs.GetInt("highLevel")+1);
			}
		}
	}
}
