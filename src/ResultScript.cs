/*
 * Builds the results screen from PlayerPrefs written by the game scene. Result 0 shows the fail
 * panel; result 1 shows the complete panel and stars, and may queue an unlock popup. The popup
 * hides the result panels; OkMike brings them back, while OkNancy moves on to the rate panel. The
 * buttons then save menuState or reload and change scene.
 */
using UnityEngine;

public class ResultScript : MonoBehaviour {

	public GameObject level_complete;
	public GameObject level_fail;
	public GameObject nancyUnlock;
	public GameObject mikeUnlock;
	public GameObject killed_obj;
	public GameObject reward_obj;
	public GameObject freeCoins;
	public GameObject rate_obj;

	public UILabel totalCoinsLabel;
	public UILabel killedEnemyLabel;
	public UILabel rewardLabel;

	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	void Start ()
	{
	// Every panel is hidden first, so only the branches below decide what shows.
	level_fail.SetActive(false);
		level_complete.SetActive(false);
		nancyUnlock.SetActive(false);
		mikeUnlock.SetActive(false);
		rate_obj.SetActive(false);
		if(PlayerPrefs.GetInt("result") == 0)
		{
		level_fail.SetActive(true);
			level_complete.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("result") == 1)
		{
			level_fail.SetActive(false);
			level_complete.SetActive(true);
			// The unlock is chosen by highLevel, not by the level just played. The flag is only
			// set when the popup appears 0.8 s later, so a set flag skips the popup.
			if(PlayerPrefs.GetInt("highLevel")==2)
		  {
		    if(PlayerPrefs.GetInt("nancy")==0)
		      {
			    Invoke("NancyUnlock",0.8f);
		      }
		  }
		else if(PlayerPrefs.GetInt("highLevel")==3)
		  {
		   if(PlayerPrefs.GetInt("mike")==0)
		    {
			  Invoke("MikeUnlock",0.8f);
		    }
		  }
			// playerStars holds the health saved by the game scene: 30 or less gives one star,
			// over 30 up to 60 two, above 60 three. For example, 45 gives two stars, saved as
			// LStars7 when levelNo is 7.
			if(PlayerPrefs.GetFloat("playerStars") <= 30){
				star1.SetActive(true);
				star2.SetActive(false);
				star3.SetActive(false);
				PlayerPrefs.SetInt("LStars"+PlayerPrefs.GetInt("levelNo"),1);
			}else if(PlayerPrefs.GetFloat("playerStars") > 30 && PlayerPrefs.GetFloat("playerStars") <= 60){
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(false);
				PlayerPrefs.SetInt("LStars"+PlayerPrefs.GetInt("levelNo"),2);
			}
			else if(PlayerPrefs.GetFloat("playerStars") > 60){
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(true);
				PlayerPrefs.SetInt("LStars"+PlayerPrefs.GetInt("levelNo"),3);
			}
		}
		totalCoinsLabel.text = PlayerPrefs.GetInt("totalScore").ToString();
		killedEnemyLabel.text = PlayerPrefs.GetInt("enemyKill").ToString();

		// Mode 1 shows levelScore and modes 2 and 3 show survivalScore; any other mode leaves the
		// label as it was in the scene.
		if(PlayerPrefs.GetInt("mode")==1)
		{
			rewardLabel.text = PlayerPrefs.GetInt("levelScore").ToString();
		}
		else if(PlayerPrefs.GetInt("mode")==2 || PlayerPrefs.GetInt("mode")==3)
		{
			rewardLabel.text = PlayerPrefs.GetInt("survivalScore").ToString();
		}

	}

	void Update ()
	{
	}

	/// <summary>
	/// Next and Home differ only in the menuState value stored before MainMenu loads.
	/// </summary>
	public void Next()
	{
		PlayerPrefs.SetInt("menuState",2);
		Application.LoadLevel("MainMenu");
	}
	public void Retry()
	{
		// Reloads through LoadingScene with the saved prefs left as they are.
		Application.LoadLevel("LoadingScene");
	}
	public void Home()
	{
		PlayerPrefs.SetInt("menuState",1);
		Application.LoadLevel("MainMenu");
	}

	/// <summary>
	/// Once a results screen: the button hides, and the total shown follows the new coins.
	/// </summary>
	public void Free500Coins ()
	{
		PlayerPrefs.SetInt("totalScore",PlayerPrefs.GetInt("totalScore")+500);
		totalCoinsLabel.text = PlayerPrefs.GetInt("totalScore").ToString();
		freeCoins.SetActive(false);
	}


	/// <summary>
	/// Saving the flag first keeps later results screens from showing this popup again. The result
	/// panels are hidden while it shows.
	/// </summary>
	public void NancyUnlock ()
	{
		PlayerPrefs.SetInt("nancy",1);
		nancyUnlock.SetActive(true);
		mikeUnlock.SetActive(false);
		level_complete.SetActive(false);
		killed_obj.SetActive(false);
		reward_obj.SetActive(false);
		freeCoins.SetActive(false);
	}
	public void MikeUnlock ()
	{
		PlayerPrefs.SetInt("mike",1);
		nancyUnlock.SetActive(false);
		mikeUnlock.SetActive(true);
		level_complete.SetActive(false);
		killed_obj.SetActive(false);
		reward_obj.SetActive(false);
		freeCoins.SetActive(false);
	}

	/// <summary>
	/// Unlike OkMike, which restores the result panels, this goes on to the rate panel after 0.1 s.
	/// </summary>
	public void OkNancy ()
	{
		nancyUnlock.SetActive(false);
		mikeUnlock.SetActive(false);
		Invoke("Rate",0.1f);
	}
	public void OkMike ()
	{
		nancyUnlock.SetActive(false);
		mikeUnlock.SetActive(false);
		level_complete.SetActive(true);
		killed_obj.SetActive(true);
		reward_obj.SetActive(true);
		freeCoins.SetActive(true);
		rate_obj.SetActive(false);
	}

	public void Rate ()
	{
		nancyUnlock.SetActive(false);
		mikeUnlock.SetActive(false);
		rate_obj.SetActive(true);
		level_complete.SetActive(false);
		killed_obj.SetActive(false);
		reward_obj.SetActive(false);
		freeCoins.SetActive(false);
	}
}
