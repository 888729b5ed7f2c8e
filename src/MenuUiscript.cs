/*
 * Drives the menu scene by switching which of six panels is active: collect, main menu, mode
 * select, level select, player select and store. Each button handler turns one panel on and the
 * rest off, and the mode handlers store the chosen game mode in PlayerPrefs "mode" (1 story, 2
 * survival, 3 time) for other scenes to read. Other scripts can steer the menu through the
 * PlayerPrefs key "menuState", which Update polls every frame, and both coin labels mirror
 * "totalScore" every frame.
 */
using UnityEngine;
using Facebook.Unity;
using System.Xml.Serialization;



public class MenuUiscript : MonoBehaviour {


    public GameObject playerSelection;
    public GameObject menuComponents;
    public GameObject camera;

    public GameObject selectMode;
    public GameObject levelSelection;
    public GameObject title;

    public GameObject collectObj;

    public GameObject store_obj;

    public GameObject[] selectModeBtns;
    public GameObject[] mainmenubtns;

    public GameObject[] Levels_all;


    public UILabel totalCoinsLabelMenu;
    public UILabel totalCoinsLabelSelect;

	void Start () 
	{


        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows 0 coins and
        // takes the first-run branch below.
        totalCoinsLabelMenu.text = PlayerPrefs.GetInt("totalScore").ToString();
        totalCoinsLabelSelect.text = PlayerPrefs.GetInt("totalScore").ToString();
        if (PlayerPrefs.GetInt("collect") == 0)
        {
            // Writing 1 here means the collect panel appears only on the first launch, and every
            // later Start goes straight to the main menu.
            PlayerPrefs.SetInt("collect", 1);
            collectObj.SetActive(true);
            menuComponents.SetActive(false);
            playerSelection.SetActive(false);
            levelSelection.SetActive(false);
            selectMode.SetActive(false);
            store_obj.SetActive(false);
           
        }
        else
        {
            collectObj.SetActive(false);
            Mainmenu();
        }
    }

    void Update() 
	{

        totalCoinsLabelMenu.text = PlayerPrefs.GetInt("totalScore").ToString();
        totalCoinsLabelSelect.text = PlayerPrefs.GetInt("totalScore").ToString();

        // menuState works as a one-shot request: 1 opens the main menu and 2 opens mode select.
        // The key is reset to 0 before acting, so the switch happens once rather than every frame.
        if (PlayerPrefs.GetInt("menuState") == 1)
        {
            PlayerPrefs.SetInt("menuState", 0);
            Mainmenu();
        }
        if (PlayerPrefs.GetInt("menuState") == 2)
        {
            PlayerPrefs.SetInt("menuState", 0);
            SelectMode();
        }
	
	}
    public void Mainmenu()
    {
        collectObj.SetActive(false);
        menuComponents.SetActive(true);
        playerSelection.SetActive(false);
        levelSelection.SetActive(false);   
        selectMode.SetActive(false);
        store_obj.SetActive(false);
        
    }
    public void SelectMode()
    {
        collectObj.SetActive(false);
        menuComponents.SetActive(false);
        selectMode.SetActive(true);
        playerSelection.SetActive(false);
        levelSelection.SetActive(false);
        store_obj.SetActive(false);
        // Replays the entry animation on every mode button each time this panel opens.
        for (int i = 0; i < selectModeBtns.Length; i++)
        {
            selectModeBtns[i].GetComponent<Animator>().Play("SelectModeAnim");
        }
    }
    public void StoryMode()
    {
        collectObj.SetActive(false);        
        PlayerPrefs.SetInt("mode", 1 );
        menuComponents.SetActive(false);
        selectMode.SetActive(false);
        playerSelection.SetActive(false);
        levelSelection.SetActive(true);
        store_obj.SetActive(false);
        // Reads stars for levels 0 to 29, so Levels_all needs at least 30 entries. A stored LStars
        // value of 2, for example, turns on star1 and star2. Any other value leaves the stars as
        // they are, because nothing here turns a star off.
        for (int i = 0; i <=29; i++)
        {
            if (PlayerPrefs.GetInt("LStars" + i)==1)
            {
              Levels_all[i].GetComponent<LevelSelectScript>().star1.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("LStars" + i) == 2)
            {
                Levels_all[i].GetComponent<LevelSelectScript>().star1.SetActive(true);
                Levels_all[i].GetComponent<LevelSelectScript>().star2.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("LStars" + i) == 3)
            {
                Levels_all[i].GetComponent<LevelSelectScript>().star1.SetActive(true);
                Levels_all[i].GetComponent<LevelSelectScript>().star2.SetActive(true);
                Levels_all[i].GetComponent<LevelSelectScript>().star3.SetActive(true);

            }
        }
    }
    public void SurvivalMode()
    {
       
        PlayerPrefs.SetInt("mode", 2);

        collectObj.SetActive(false);
        menuComponents.SetActive(false);
        selectMode.SetActive(false);
        playerSelection.SetActive(true);
        levelSelection.SetActive(false);
        store_obj.SetActive(false);
    }
    public void TimeMode()
    {
        
        PlayerPrefs.SetInt("mode", 3);
        collectObj.SetActive(false);
        menuComponents.SetActive(false);
        selectMode.SetActive(false);
        playerSelection.SetActive(true);
        levelSelection.SetActive(false);
        store_obj.SetActive(false);
    }
    public void BacktoMainMenu()
    {
        for (int i = 0; i < selectModeBtns.Length; i++)
        {
            selectModeBtns[i].GetComponent<Animator>().Play("SelectModeBackClip");//back
        }
        // CallBackMain is called by name 0.4 seconds later, which gives the back animation time to
        // play. Renaming that method breaks this call without a compile error.
        Invoke("CallBackMain", 0.4f);
    }
    /// <summary>
    /// Shows the main menu as Mainmenu does, but also replays the title and menu button entry
    /// animations.
    /// </summary>
    public void CallBackMain()
    {
        menuComponents.SetActive(true);
        collectObj.SetActive(false);
        playerSelection.SetActive(false);
        levelSelection.SetActive(false);
        selectMode.SetActive(false);
        store_obj.SetActive(false);
        title.GetComponent<Animator>().Play("TitleAnim 0");
        for (int i = 0; i < mainmenubtns.Length; i++)
        {
            mainmenubtns[i].GetComponent<Animator>().Play("menuAnim");
        }
    }

    /// <summary>
    /// Handles back from player selection. Story mode (1) returns to level selection, and survival
    /// or time mode (2 or 3) returns to mode select. Any other mode value leaves the panels
    /// unchanged.
    /// </summary>
    public void BackPlayerUpgrade()
    {
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            menuComponents.SetActive(false);
            
            collectObj.SetActive(false);
            selectMode.SetActive(false);
            playerSelection.SetActive(false);
            store_obj.SetActive(false); 
            levelSelection.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("mode") == 2 || PlayerPrefs.GetInt("mode") == 3)
        {
            menuComponents.SetActive(false);
            
            collectObj.SetActive(false);
            selectMode.SetActive(true);
            playerSelection.SetActive(false);
            levelSelection.SetActive(false);
            store_obj.SetActive(false);
        }
    }
    public void Collect()
    {
        Mainmenu();
        // Sets the coin total to 500, replacing the stored value rather than adding to it.
        PlayerPrefs.SetInt("totalScore", 500);
    }
    public void Store()
    {
        collectObj.SetActive(false);
        menuComponents.SetActive(false);
        playerSelection.SetActive(false);
        levelSelection.SetActive(false);
        selectMode.SetActive(false);
        store_obj.SetActive(true);
    }
 

  

}
