/*
 * Sets up a gameplay scene from saved progress and serves its pause, sound and story buttons.
 * Start reads mode to show one of three mode roots and, after an Invoke delay, enables that mode's
 * level or spawner script. In story mode it may freeze time and show a one-time story panel. It
 * then activates the character whose level list holds levelNo and sizes the stamina bar from that
 * character's upgrade count. Pause and Resume act on player, which Start assigns.
 */
using UnityEngine;


public class IngameScript : MonoBehaviour 
{
	public GameObject storyMode,survivalMode,timeMode;
	public GameObject pause_obj,soundOn,Soundoff;	
	public GameObject tutorialObj,player,story_bg,enemyTargetLabel;
	public GameObject[] players;
	public GameObject[] playerPics,playerUi,playerStories;
	/// <summary>
	/// Level numbers that select each character slot. If levelNo is in several lists, the last
	/// matching loop sets player. If it is in none, all players stay hidden and player keeps its
	/// inspector value.
	/// </summary>
	public int[] level_num1;
	public int[] level_num2;
	public int[] level_num3;
	public UISprite staminaBar;
	void Start () 
	{		
		tutorialObj.SetActive(false);
		pause_obj.SetActive(false);
		story_bg.SetActive(false);
		for(int s=0;s<playerStories.Length;s++)
		{
			playerStories[s].SetActive(false);
		}
		for(int p=0;p<playerPics.Length;p++)
		{
			playerPics[p].SetActive(false);
		}
				
		// A mode other than 1, 2 or 3, including an unset 0, schedules no mode script.
		if(PlayerPrefs.GetInt("mode")==1)
		{
			storyMode.SetActive(true);
			survivalMode.SetActive(false);
			timeMode.SetActive(false);
			enemyTargetLabel.GetComponent<UILabel>().enabled=true;
			// Only the first unseen story in this chain is checked. For example, with steveStory
			// at 0 and levelNo at 2, the nancy story is skipped.
			if(PlayerPrefs.GetInt("steveStory")==0)
			{
				if(PlayerPrefs.GetInt("levelNo")==0)
				{
					// Freezing time holds the game until OkStory sets the scale back to 1.
					Time.timeScale=0;
					PlayerPrefs.SetInt("steveStory",1);
					story_bg.SetActive(true);
					playerStories[0].SetActive(true);
					for(int u=0;u<playerUi.Length;u++)
					{
						playerUi[u].SetActive(false);
					}
				}
			}
			else if(PlayerPrefs.GetInt("nancyStory")==0)
			{
				if(PlayerPrefs.GetInt("levelNo")==2)
				{
					Time.timeScale=0;
					PlayerPrefs.SetInt("nancyStory",1);
					story_bg.SetActive(true);
					playerStories[1].SetActive(true);
					for(int u=0;u<playerUi.Length;u++)
					{
						playerUi[u].SetActive(false);
					}
				}	
			}
			else if(PlayerPrefs.GetInt("mikeStory")==0)
			{
				if(PlayerPrefs.GetInt("levelNo")==3)
				{
					Time.timeScale=0;
					// Any nonzero value marks the story seen, because the test above is against 0.
					PlayerPrefs.SetInt("mikeStory",2);
					story_bg.SetActive(true);
					playerStories[2].SetActive(true);
					for(int u=0;u<playerUi.Length;u++)
					{
						playerUi[u].SetActive(false);
					}
				}
			}
			
			// Invoke runs on scaled time, so while a story has frozen time the level script stays
			// off until OkStory resumes it.
			Invoke("LevelsScriptTrue",1f);
		}

		else if(PlayerPrefs.GetInt("mode")==2)
		{
			storyMode.SetActive(false);
			survivalMode.SetActive(true);
			timeMode.SetActive(false);
			enemyTargetLabel.GetComponent<UILabel>().enabled=false;
			Invoke("SurvivalScriptTrue",0.5f);
		}

		else if(PlayerPrefs.GetInt("mode")==3)
		{
			storyMode.SetActive(false);
			survivalMode.SetActive(false);
			timeMode.SetActive(true);
			enemyTargetLabel.GetComponent<UILabel>().enabled=false;
			Invoke("TimeModeScriptTrue",0.5f);
		}

		// Every character is hidden first so that only the one matched below ends up active.
		for(int h=0;h<players.Length;h++)
		{
			players[h].SetActive(false);
		}

		for(int i=0;i<level_num1.Length;i++)
		{
			if(PlayerPrefs.GetInt("levelNo")==level_num1[i])
			{
				players[0].SetActive(true);
				playerPics[0].SetActive(true);
				player=players[0];
			}
		}
		for(int i=0;i<level_num2.Length;i++)
		{
			if(PlayerPrefs.GetInt("levelNo")==level_num2[i])
			{
				players[1].SetActive(true);
				playerPics[1].SetActive(true);
				player=players[1];
			}
		}
		for(int i=0;i<level_num3.Length;i++)
		{
			if(PlayerPrefs.GetInt("levelNo")==level_num3[i])
			{
				players[2].SetActive(true);
				// While level 3's story is up the picture waits, because OkStory shows it after
				// that story.
				if(!playerStories[2].activeSelf)
				playerPics[2].SetActive(true);
				player=players[2];
			}
		}

		// Upgrade n sets the bar to 0.2 * (n + 1), as the shop's stamina tab does: 0.2, 0.4, 0.6,
		// 0.8 and a full bar.
		if(players[0].activeSelf==true)
		{
			// An upgrade value outside 0 to 4 leaves fillAmount at its scene value.
			if(PlayerPrefs.GetInt("upgradeStamina1")==0)
			{
				staminaBar.fillAmount=0.2f;
			}

			else if(PlayerPrefs.GetInt("upgradeStamina1")==1)
			{
				staminaBar.fillAmount=0.4f;
			}

			else if(PlayerPrefs.GetInt("upgradeStamina1")==2)
			{
				staminaBar.fillAmount=0.6f;
			}

			else if(PlayerPrefs.GetInt("upgradeStamina1")==3)
			{
				staminaBar.fillAmount=0.8f;
			}

			else if(PlayerPrefs.GetInt("upgradeStamina1")==4)
			{
				staminaBar.fillAmount=1f;
			}
		}

		else if(players[1].activeSelf==true)
		{
			if(PlayerPrefs.GetInt("upgradeStamina2")==0)
			{
				staminaBar.fillAmount=0.2f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina2")==1)
			{
				staminaBar.fillAmount=0.4f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina2")==2)
			{
				staminaBar.fillAmount=0.6f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina2")==3)
			{
				staminaBar.fillAmount=0.8f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina2")==4)
			{
				staminaBar.fillAmount=1f;
			}
		}

		else if(players[2].activeSelf==true)
		{
			if(PlayerPrefs.GetInt("upgradeStamina3")==0)
			{
				staminaBar.fillAmount=0.2f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina3")==1)
			{
				staminaBar.fillAmount=0.4f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina3")==2)
			{
				staminaBar.fillAmount=0.6f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina3")==3)
			{
				staminaBar.fillAmount=0.8f;
			}
			
			else if(PlayerPrefs.GetInt("upgradeStamina3")==4)
			{
				staminaBar.fillAmount=1f;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Polled each frame so the icons follow the key. SoundOn writes 0, so pressing it shows
		// the Soundoff object on the next frame.
		if(PlayerPrefs.GetInt("music")==0)
		{
			soundOn.SetActive(false);
			Soundoff.SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("music")==1)
		{
			soundOn.SetActive(true);
			Soundoff.SetActive(false);
		}
	}

	/// <summary>
	/// Needs player to carry a Swipe_Controller. The in-game UI is hidden so that only the pause
	/// panel shows.
	/// </summary>
	public void Pause()
	{
		Time.timeScale=0;
		player.GetComponent<Swipe_Controller>().enabled=false;
		for(int u=0;u<playerUi.Length;u++)
		{
			playerUi[u].SetActive(false);
		}
		pause_obj.SetActive(true);
	}
	
	public void Resume()
	{
		Time.timeScale=1;
		player.GetComponent<Swipe_Controller>().enabled=true;
		pause_obj.SetActive(false);
		for(int u=0;u<playerUi.Length;u++)
		{
			playerUi[u].SetActive(true);
		}
	}
	
	/// <summary>
	/// Time.timeScale persists across scene loads, so it is reset here before leaving. menuState 1
	/// is stored for the main menu to read.
	/// </summary>
	public void Home()
	{
		Time.timeScale=1;
		PlayerPrefs.SetInt("menuState",1);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// levelNo is left unchanged, so the loading scene restarts the same level.
	/// </summary>
	public void Retry()
	{
		Time.timeScale=1;
		Application.LoadLevel("LoadingScene");
	}
	
	public void SoundOn()
	{
		PlayerPrefs.SetInt("music",0);
	}
	
	public void SoundOff()
	{
		PlayerPrefs.SetInt("music",1);
	}

	/// <summary>
	/// Shows the portrait that Start held back for the story level, then restores the in-game UI.
	/// </summary>
	public void OkStory()
	{
		Time.timeScale=1;
		story_bg.SetActive(false);
		if(PlayerPrefs.GetInt("levelNo")==0)
		{
			playerPics[0].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")==2)
		{
			playerPics[1].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("levelNo")==3)
		{
			playerPics[2].SetActive(true);
		}
		for(int u=0;u<playerUi.Length;u++)
		{
			playerUi[u].SetActive(true);
		}
	}

	/// <summary>
	/// Called by Invoke from Start, after the delay.
	/// </summary>
	public void LevelsScriptTrue()
	{
		storyMode.GetComponent<LevelsScript>().enabled=true;
	}
	public void SurvivalScriptTrue()
	{
		survivalMode.GetComponent<EnemiesInstantScript>().enabled=true;
	}
	public void TimeModeScriptTrue()
	{
		timeMode.GetComponent<EnemiesInstantScript>().enabled=true;
	}
}
