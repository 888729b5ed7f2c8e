/*
 * Drives one level button. It unlocks once levelNum is at most the stored highLevel, and when
 * pressed saves levelNum as levelNo and switches to the upgrade screen.
 */
using UnityEngine;

public class LevelSelectScript : MonoBehaviour 
{
	public GameObject levelSelectObj,playerUpgradeObj,camera;
	public int levelNum;
	public GameObject star1,star2,star3,lock_obj;
	
	void Start () 
	{		
		
	}
	
	void Update () 
	{
		if(levelNum<=PlayerPrefs.GetInt("highLevel"))
		{
			lock_obj.SetActive(false);
		}
		
	}
	
	public void Level()
	{
		if(levelNum<=PlayerPrefs.GetInt("highLevel"))
		{
			PlayerPrefs.SetInt("levelNo",levelNum);
			levelSelectObj.SetActive(false);
			playerUpgradeObj.SetActive(true);
		}
	}
}
