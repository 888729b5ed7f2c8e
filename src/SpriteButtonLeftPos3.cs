/*
 * Each Awake moves a counter shared by all instances through 0, 1, 2, 3 and back to 0, then starts
 * a download of textureurl. Clicking the object opens gameurl.
 */
using UnityEngine;
using System.Collections;

public class SpriteButtonLeftPos3 :MonoBehaviour{


	public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";

    public string textureurl;
    public string gameurl;
    /// <summary>
    /// Shared by every instance; e.g. a fourth Awake after three others finds 3 and resets it to 0.
    /// </summary>
    public static int i = 0;

	void Awake()
	{
        if (i == 0)
        {
            i = 1;

        }
        else if(i == 1)
        {
            i = 2;
        }
        else if(i == 2)
        {
            i = 3;
        }
        else if(i == 3)
        {
            i = 0;
        }
		StartCoroutine (LoadTexture ());
	}


	IEnumerator LoadTexture()
	{
        WWW www = new WWW(textureurl);
        yield return www;
    }

    void OnMouseDown()
    {
        urlredirect();
    }

    public void urlredirect()
    {
        Application.OpenURL(gameurl);
    }


}
