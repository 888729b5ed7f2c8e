/*
 * Shows the fighter for the current level. Each of the three level_num arrays lists the "levelNo"
 * values that select players[0], players[1] or players[2]. Start also enables MenuScript on the
 * matching P entry, and Update keeps the visible fighter in step with "levelNo".
 */
using UnityEngine;

public class PlayerDisplayScript : MonoBehaviour {

    public GameObject[] players;

    public int[] level_num1;

    public int[] level_num2;
    public int[] level_num3;
    public GameObject[] P;


	void Start () 
	{
        // All fighters start hidden, so only matches are shown. A levelNo found in none of the
        // lists shows no fighter, and one found in several lists shows several.
        for (int i = 0; i < players.Length; i++)
        {
            players[i].SetActive(false);
        }

        for (int i = 0; i < level_num1.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num1[i])
            {

                players[0].SetActive(true);
                // MenuScript is enabled only here in Start; Update changes visibility but never
                // touches these components.
                P[0].GetComponent<MenuScript>().enabled = true;
            }
        }
        for (int i = 0; i < level_num2.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num2[i])
            {

                players[1].SetActive(true);
                P[1].GetComponent<MenuScript>().enabled = true;
            }
        }
        for (int i = 0; i < level_num3.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num3[i])
            {

                players[2].SetActive(true);
                P[2].GetComponent<MenuScript>().enabled = true;
            }
        }

      
	
	}
	

	void Update () 
	{
        // Recomputed each frame, so a change to "levelNo" while this scene runs switches the
        // fighter shown. Each fighter is set once, so the one shown is not hidden and shown again
        // every frame.
        bool[] show = new bool[players.Length];

        for (int i = 0; i < level_num1.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num1[i])
            {

                show[0] = true;
                
            }
        }
        for (int i = 0; i < level_num2.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num2[i])
            {

                show[1] = true;
               
            }
        }
        for (int i = 0; i < level_num3.Length; i++)
        {
            if (PlayerPrefs.GetInt("levelNo") == level_num3[i])
            {

                show[2] = true;
               
            }
        }
        // players needs at least three entries, since show is filled at indexes 0 to 2. A levelNo
        // of 5 listed only in level_num2, for example, gives false, true, false.
        for (int i = 0; i < players.Length; i++)
        {
            players[i].SetActive(show[i]);
        }
	}
}
