/*
 * Tracks player health on a 0 to 100 scale and draws it as a fill bar with a trailing red bar. On
 * death it plays the death animation, records the result and score in PlayerPrefs, and loads the
 * result scene.
 */
using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {

    public float playerHealth;

    public static PlayerHealthScript playerHealth_ref;

    public int survivalModeScore;

    public UISprite healthSprite;

    public UISprite healthRedbar;

    public bool checkit;

    public bool redbarDecrease;


	void Start () 
	{
        playerHealth = 100.0f;
        playerHealth_ref = this;

	}
	
	void Update () {
        // For example, a health of 75 gives a fill of 0.75.
        healthSprite.fillAmount = playerHealth / 100.0f;
        if (redbarDecrease)
        {
            // While redbarDecrease is set, the red bar shrinks by 0.002 per frame until it reaches
            // the health fill.
            healthRedbar.fillAmount -= 0.002f;
            if (healthRedbar.fillAmount <= healthSprite.fillAmount)
            {
                redbarDecrease = false;
            }
        }
        if (playerHealth <= 0.0f && !checkit)
        {

            // checkit lets the death branch run only once.
            checkit = true;
            GetComponent<Animator>().SetBool("playerdeath", true);
            if (PlayerPrefs.GetInt("mode") == 1)
            {
                PlayerPrefs.SetInt("result" , 0);
                survivalModeScore = LevelsScript.myScript.enemyCount * 50;
                PlayerPrefs.SetInt("levelScore", survivalModeScore);
                
            }
            else if(PlayerPrefs.GetInt("mode") == 2 || PlayerPrefs.GetInt("mode") == 3)
            {
                PlayerPrefs.SetInt("result", 1);
                // Survival and time modes score 100 per kill, so 4 kills give 400. Story mode
                // scores 50 per enemyCount.
                survivalModeScore = EnemiesInstantScript.enemyInstant_ref.enimyKillSur * 100;
                PlayerPrefs.SetInt("survivalScore", survivalModeScore);
            }
            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") + survivalModeScore);
            Invoke("Result", 2.0f);
        }
	}

    public void Result()
    {
        print(playerHealth);
        Application.LoadLevel("ResultScene");
    }
}
