/*
 * Drives one melee enemy that eases toward a target object, stops and attacks once it is within 8
 * units of the player, takes damage when the player attacks from the matching swipe side, and dies
 * at zero health. Update polls the player's Animator and its own Animator every frame. One-shot
 * bool flags (checkCame, checkEnemyReaction, checkHitPlayer, particlenabled, checkDeath) make each
 * event fire once. Delayed Invoke calls to ReactionFalse, HitPlayer, HitFalse, particledisabled
 * and Dead reset those flags or finish a step later. Hits on the enemy go through ReactionTrue and
 * UpgradeScore. Hits on the player go through UpgradeStamina, which lowers the shared player
 * health by an amount chosen from the stored upgrade level.
 */
using UnityEngine;

public class EnemyLeftTowardsPlayer : MonoBehaviour
{

	/// <summary>
	/// Object this enemy follows: Update lerps toward its position and copies its rotation every
	/// frame, so it must be assigned before play starts.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// Found by the "Player" tag in Start; every attack and reaction check reads this object's
	/// Animator.
	/// </summary>
	public GameObject player;
	public GameObject another;
	/// <summary>
	/// Prefab spawned on each landed hit, either above the player or above this enemy.
	/// </summary>
	public GameObject bloodpart;
	public float speed;
	/// <summary>
	/// Set to 100 in Start and lowered by 17 on each ReactionTrue call: five calls leave 15, and
	/// the sixth brings it to -2, which starts the death branch in Update.
	/// </summary>
	public float enemyHealth;
	/// <summary>
	/// Horizontal offset added to this enemy's x when blood is spawned on it.
	/// </summary>
	public float offsetx;
	/// <summary>
	/// Static handle assigned in Start; with several enemies alive it refers to whichever one ran
	/// Start last.
	/// </summary>
	public static EnemyLeftTowardsPlayer enemy_ref;

	/// <summary>
	/// Set once the enemy first comes within range; every attack and reaction check in Update runs
	/// only after this.
	/// </summary>
	public bool checkReached;
	/// <summary>
	/// True while a counterattack is pending; HitPlayer acts only when both this and Intime are
	/// true, and it clears this flag.
	/// </summary>
	public bool checkHitPlayer;
	/// <summary>
	/// Makes a player attack register once. It is set before ReactionTrue runs and cleared by
	/// ReactionFalse.
	/// </summary>
	public bool checkEnemyReaction;
	public bool Intime;
	public bool Once;
	public bool checkDeath;
	/// <summary>
	/// Single lock shared by the hit effects on the enemy and on the player; particledisabled
	/// clears it after 0.5 or 1 second.
	/// </summary>
	public bool particlenabled;
	public bool playerReactCheck;
	public bool checkCame;
	/// <summary>
	/// Last random attack choice (0, 1 or 2); HitFalse reads it to clear the matching Animator
	/// bool.
	/// </summary>
	public int enemyanims;
	/// <summary>
	/// Counts landed hits and indexes hitParticles: a hit spawns hitParticles[hits - 1] and reads
	/// the rotation of hitParticles[hits], so the array must hold at least hits + 1 elements.
	/// </summary>
	public int hits;
	public GameObject levelMode , timeMode , survivalMode;
	public GameObject[] hitParticles;
	public GameObject[] scoreParticle;
	/// <summary>
	/// Indexed in reverse of the upgrade level in UpgradeStamina: level 0 uses element 5 and level
	/// 5 uses element 0.
	/// </summary>
	public GameObject[] playerEnergyParticles;

	public bool punch_left;
	public bool punch_right;
	public bool kick_right;
	public bool downKick;
	public bool player_reaction;
	public bool death;

	/// <summary>
	/// Looks up the mode objects and the player by tag, resets health and registers the static
	/// handle.
	/// </summary>
	void Start()
	{
		levelMode = GameObject.FindGameObjectWithTag ("level");
		timeMode = GameObject.FindGameObjectWithTag ("time");
		survivalMode = GameObject.FindGameObjectWithTag ("survival");

		enemyHealth = 100;
		enemy_ref = this;
		player = GameObject.FindWithTag ("Player");
		// Only an object tagged "Boss" starts its walk animation here.
		if (gameObject.tag == "Boss") 
		{
			GetComponent<Animator> ().SetBool ("walk", true);
		}

}


	void Update()
	{
		// Each frame closes 5% of the remaining gap; for example, from 20 units away the step is 1
		// unit and the next one 0.95.
		transform.position = Vector3.Lerp (transform.position, target.transform.position, 0.05F);
		transform.rotation = target.transform.rotation;

		// checkDeath keeps this branch to a single run, because health stays at or below zero
		// afterwards.
		if (enemyHealth <= 0 && !checkDeath) 
		{
			checkDeath = true;
			GetComponent<Animator> ().SetBool ("die", true);
			// Stored mode 1 counts the kill on LevelsScript, and modes 2 and 3 count it on
			// EnemiesInstantScript. Any other mode counts nothing.
			if (PlayerPrefs.GetInt ("mode") == 1) 
			{
				LevelsScript.myScript.enemyCount++;
			}
			else if (PlayerPrefs.GetInt ("mode") == 2 || PlayerPrefs.GetInt ("mode") == 3) 
			{
				EnemiesInstantScript.enemyInstant_ref.enimyKillSur += 1;
			}
			// The 1.5 second delay lets the die animation play before Dead destroys the object.
			Invoke ("Dead" , 1.5f);
		
		}
		// The first time the enemy comes within 8 units, it switches to idle and calls HitPlayer.
		// That call attacks only if Intime and checkHitPlayer are already set; if the player is
		// not in Idle, it only clears checkHitPlayer.
		if (!checkCame && Vector3.Distance (transform.position, player.transform.position) <= 8) 
		{
			checkCame = true;
			GetComponent<Animator> ().SetBool ("idle", true);
			GetComponent<Animator> ().SetBool ("walk", false);
			HitPlayer ();
			checkReached = true;
		}

		

		if (checkReached) 
		{
			// While the player is in a state tagged "PlayerAttacking", the enemy is hit only if
			// the swipe direction matches the enemy's side. The side flags come from
			// EnemiesInstantScript when it exists and from LevelsScript otherwise.
			if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsTag ("PlayerAttacking")) 
			{
				if (EnemiesInstantScript.enemyInstant_ref != null) 
				{
					// A left enemy needs a left swipe. The rightEnemy branch is tried only when
					// this condition fails, and it needs a right swipe.
					if (EnemiesInstantScript.enemyInstant_ref.leftEnemy && Swipe_Controller.myScript.left == true) 
					{
						if (!checkEnemyReaction) 
						{
							// Clearing checkHitPlayer and Intime cancels a pending counterattack:
							// an already scheduled HitPlayer then finds Intime false and does
							// nothing.
							checkEnemyReaction = true;
							checkHitPlayer = false;
							Intime = false;
							ReactionTrue ();
						}
					} 
					else if (EnemiesInstantScript.enemyInstant_ref.rightEnemy) 
					{
						if (Swipe_Controller.myScript.right == true) 
						{
							if (!checkEnemyReaction) 
							{
								checkEnemyReaction = true;
								checkHitPlayer = false;
								Intime = false;
								ReactionTrue ();
							}
						}
					}
				}
				else if (LevelsScript.myScript.leftCheck && Swipe_Controller.myScript.left == true) 
				{
					if (!checkEnemyReaction) 
					{
						checkEnemyReaction = true;
						checkHitPlayer = false;
						Intime = false;
						ReactionTrue ();
					}
				} 
				else if (LevelsScript.myScript.rightCheck) 
				{
					if (Swipe_Controller.myScript.right == true) {
						if (!checkEnemyReaction) {
							checkEnemyReaction = true;
							checkHitPlayer = false;
							Intime = false;
							ReactionTrue ();
						}
					}
				}
			
			}
			else if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) 
			{
				if (!checkHitPlayer) 
				{
					checkHitPlayer = true;
					Intime = true;
					ReactionFalse ();
					Invoke ("HitPlayer", 2f);
				}
			}
			// While this enemy is in a state tagged "enemyattack", the player is hurt at most once
			// per particlenabled lock.
			if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsTag ("enemyattack")) 
			{
				if (!particlenabled) 
				{
					particlenabled = true;
					// Punch states spawn blood 10 units above the player and the kick state 3
					// units above. Each of these calls UpgradeStamina; any other attack-tagged
					// state only makes the player react.
					if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Enemy_Punch_R") || GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Enemy_Punch_L")) 
					{
						Instantiate (bloodpart, new Vector3 (player.transform.position.x - 0.1f, player.transform.position.y + 10, 0), player.transform.rotation);
						UpgradeStamina();
					} 
					else if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("EnemyKick")) 
					{
						Instantiate (bloodpart, new Vector3 (player.transform.position.x - 0.1f, player.transform.position.y + 3, 0), player.transform.rotation);
						UpgradeStamina();
					}
					// The player's playerreact bool set here is cleared by HitFalse.
					player.GetComponent<Animator> ().SetBool ("playerreact", true);
					Invoke ("PlayerReactFalse", 1f);
					Invoke ("particledisabled", 1f);

				}
				// This is scheduled again on every frame the attack state lasts; each call clears
				// the attack bool chosen by enemyanims and the player's playerreact bool.
				Invoke ("HitFalse", 1f);
			}

		}

	}


	/// <summary>
	/// Matches the player's current Animator state against four groups of state names. Each group
	/// spawns blood at its own height (10 for punch, punchl and hook; 8 for hitstomach and
	/// kickRight; 3 for downkick), plays Reaction, counts the hit and spawns the hit and score
	/// effects. Nothing is spawned while the enemy is in Death or the particlenabled lock is held.
	/// </summary>
	public void ReactionTrue()
	{
		if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("punch")) 
		{
			if (!GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death")) {
			if (!particlenabled) 
			{
					particlenabled = true;
					Instantiate (bloodpart, new Vector3 (transform.position.x + offsetx, transform.position.y + 10f, 0), transform.rotation);
					GetComponent<Animator> ().Play ("Reaction");
					hits += 1;
					// The effect is spawned at a fixed point and moved 1% of the way toward a
					// second fixed point: x goes from 0.5 to about 0.288.
					GameObject g = Instantiate (hitParticles [hits - 1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation) as GameObject;
					g.transform.position = Vector3.Lerp (g.transform.position, new Vector3 (-20.71f, 10.4f, 5.7f), 0.01f);
					UpgradeScore();

				Invoke ("particledisabled", 0.5f);
			}
				}
		}

		// Same handling as the punch branch, for the left punch and the hook.
		if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("punchl") || player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hook")) 
		{
			if (!GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death")) {


			if (!particlenabled) 
			{
					particlenabled = true;
					Instantiate (bloodpart, new Vector3 (transform.position.x + offsetx, transform.position.y + 10f,0), transform.rotation);
					GetComponent<Animator> ().Play ("Reaction");
					hits += 1;
					GameObject w = Instantiate (hitParticles [hits - 1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation) as GameObject;
					w.transform.position = Vector3.Lerp (w.transform.position, new Vector3 (-20.71f, 10.4f, 5.7f), 0.01f);
					UpgradeScore();

				Invoke ("particledisabled", 0.5f);
			}
				}
		}
		// Body and kick hits place the blood lower, 8 units above the enemy.
		if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hitstomach")|| player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("kickRight")) 
		{
			if (!GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death")) {
			if (!particlenabled) 
			{
					particlenabled = true;
					Instantiate (bloodpart, new Vector3 (transform.position.x + offsetx , transform.position.y + 8, 0), transform.rotation);
					GetComponent<Animator> ().Play ("Reaction");
					hits += 1;
					GameObject w = Instantiate (hitParticles [hits - 1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation) as GameObject;
					w.transform.position = Vector3.Lerp (w.transform.position, new Vector3 (-20.71f, 10.4f, 5.7f), 0.01f);
					UpgradeScore();

				Invoke ("particledisabled", 0.5f);
			}
				}
		}
		// A down kick places the blood lowest, 3 units above the enemy.
		if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("downkick")) 
		{
			if (!GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death")) {
			if (!particlenabled) 
			{
					particlenabled = true;
					Instantiate (bloodpart, new Vector3 (transform.position.x + offsetx, transform.position.y + 3, 0), transform.rotation);
					GetComponent<Animator> ().Play ("Reaction");
					hits += 1;
					GameObject w = Instantiate (hitParticles [hits - 1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation) as GameObject;
					w.transform.position = Vector3.Lerp (w.transform.position, new Vector3 (-20.71f, 10.4f, 5.7f), 0.01f);
					UpgradeScore();

				Invoke ("particledisabled", 0.5f);
			}
				}
		}
		// Health drops on every call, even when no state name matched or the lock blocked the
		// effects.
		enemyHealth -= 17;


		// The 1.3 second delay keeps checkEnemyReaction set, so Update cannot call ReactionTrue
		// again before then.
		Invoke ("ReactionFalse", 1.3f);
	}

	public void ReactionFalse()
	{
		checkEnemyReaction = false;
	}
	public void Dead()
	{
		Destroy (this.gameObject);
	}
	/// <summary>
	/// Attacks only when the player is in Idle and both Intime and checkHitPlayer are true.
	/// Otherwise, if the player is not idle, it clears checkHitPlayer so Update's Idle branch can
	/// arm it again.
	/// </summary>
	public void HitPlayer()
	{
		if (player.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Idle")) 
		{
			if (Intime) 
			{
				if (checkHitPlayer) 
				{
					// The integer overload excludes its upper bound, so the result is 0, 1 or 2
					// with one branch for each.
					enemyanims = Random.Range (0, 3);
					if (enemyanims == 0) 
					{
						GetComponent<Animator> ().SetBool ("hit", true);
					} 
					else if (enemyanims == 1) 
					{
						GetComponent<Animator> ().SetBool ("hitRight", true);
					} 
					else if (enemyanims == 2) 
					{
						GetComponent<Animator> ().SetBool ("kick", true);
					}
					checkHitPlayer = false;
					// HitFalse clears the chosen bool 0.1 seconds later, so the Animator sees only
					// a brief pulse.
					Invoke ("HitFalse", 0.1f);
				}
			}
		} else 
		{
			checkHitPlayer = false;
		}
	}
	/// <summary>
	/// Clears whichever attack bool HitPlayer set, using the stored enemyanims, and also clears the
	/// player's playerreact bool.
	/// </summary>
	public void HitFalse()
	{
		if (enemyanims == 0) 
		{
			GetComponent<Animator> ().SetBool ("hit", false);
		} 
		else if (enemyanims == 1) 
		{
			GetComponent<Animator> ().SetBool ("hitRight", false);
		} 
		else if (enemyanims == 2) 
		{
			GetComponent<Animator> ().SetBool ("kick", false);
		}
		player.GetComponent<Animator> ().SetBool ("playerreact", false);
	}
	/// <summary>
	/// Clears only this local flag; the player's Animator bool is cleared in HitFalse.
	/// </summary>
	public void PlayerReactFalse()
	{
			playerReactCheck = false;
	}
	public void particledisabled()
	{
		particlenabled = false;
	}

	/// <summary>
	/// Picks the score effect from the player's object name and that player's stored upgrade level:
	/// level n spawns scoreParticle[n] for n from 0 to 5. Other names or levels spawn nothing.
	/// </summary>
	public void UpgradeScore()
	{
		if (player.gameObject.name == "Player1") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina1") == 0) 
			{
				Instantiate (scoreParticle [0], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 1) 
			{
				Instantiate (scoreParticle [1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 2) 
			{
				Instantiate (scoreParticle [2], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 3) 
			{
				Instantiate (scoreParticle [3], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 4) 
			{
				Instantiate (scoreParticle [4], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 5) 
			{
				Instantiate (scoreParticle [5], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}
		} 
		else if (player.gameObject.name == "Player2") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina2") == 0) 
			{
				Instantiate (scoreParticle [0], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 1) 
			{
				Instantiate (scoreParticle [1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 2) 
			{
				Instantiate (scoreParticle [2], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 3) 
			{
				Instantiate (scoreParticle [3], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 4) 
			{
				Instantiate (scoreParticle [4], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 5) 
			{
				Instantiate (scoreParticle [5], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}

			}
		else if (player.gameObject.name == "Player3") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina3") == 0) 
			{
				Instantiate (scoreParticle [0], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 1) 
			{
				Instantiate (scoreParticle [1], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 2) 
			{
				Instantiate (scoreParticle [2], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 3) 
			{
				Instantiate (scoreParticle [3], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 4) 
			{
				Instantiate (scoreParticle [4], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 5) 
			{
				Instantiate (scoreParticle [5], new Vector3 (0.5f, 4f, 4.3f), hitParticles [hits].transform.rotation);
			}

			}
		}

	/// <summary>
	/// Damages the player by 30 minus 5 times the stored upgrade level, so level 0 loses 30 and
	/// level 5 loses 5, and spawns the matching energy effect. For the three named players it then
	/// sets redbarDecrease, even when the level is outside 0 to 5.
	/// </summary>
	public void UpgradeStamina()
	{
		if (player.gameObject.name == "Player1") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina1") == 0) 
			{
				Instantiate (playerEnergyParticles [5], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [0].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 30;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 1) 
			{
				Instantiate (playerEnergyParticles [4], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [1].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 25;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 2) 
			{
				Instantiate (playerEnergyParticles [3], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [2].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 20;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 3) 
			{
				Instantiate (playerEnergyParticles [2], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [3].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 15;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 4) 
			{
				Instantiate (playerEnergyParticles [1], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [4].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 10;	
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina1") == 5) 
			{
				Instantiate (playerEnergyParticles [0], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [5].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 5;	
			}
			// Tells PlayerHealthScript that health has dropped.
			PlayerHealthScript.playerHealth_ref.redbarDecrease = true;
		} 
		else if (player.gameObject.name == "Player2") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina2") == 0) 
			{
				Instantiate (playerEnergyParticles [5], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [0].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 30;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 1) 
			{
				Instantiate (playerEnergyParticles [4], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [1].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 25;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 2) 
			{
				Instantiate (playerEnergyParticles [3], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [2].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 20;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 3) 
			{
				Instantiate (playerEnergyParticles [2], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [3].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 15;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 4) 
			{
				Instantiate (playerEnergyParticles [1], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [4].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 10;	
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina2") == 5) 
			{
				Instantiate (playerEnergyParticles [0], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [5].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 5;	
			}
			PlayerHealthScript.playerHealth_ref.redbarDecrease = true;
		} 
		else if (player.gameObject.name == "Player3") 
		{
			if (PlayerPrefs.GetInt ("upgradeStamina3") == 0) 
			{
				Instantiate (playerEnergyParticles [5], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [0].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 30;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 1) 
			{
				Instantiate (playerEnergyParticles [4], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [1].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 25;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 2) 
			{
				Instantiate (playerEnergyParticles [3], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [2].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 20;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 3) 
			{
				Instantiate (playerEnergyParticles [2], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [3].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 15;	
			} 
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 4) 
			{
				Instantiate (playerEnergyParticles [1], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [4].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 10;	
			}
			else if (PlayerPrefs.GetInt ("upgradeStamina3") == 5) 
			{
				Instantiate (playerEnergyParticles [0], new Vector3 (0.5f, 4f, 4.3f), playerEnergyParticles [5].transform.rotation);
				PlayerHealthScript.playerHealth_ref.playerHealth -= 5;	
			}
			PlayerHealthScript.playerHealth_ref.redbarDecrease = true;
		}
		}
}
