/*
 * Seeds a set of per-product counters the first time it runs. On Start it shows one Unity Ads
 * video, and if the video is watched to the end it advances the counter named by productname. The
 * ad coroutine checks once per frame until an ad is ready, shows it, then checks each frame until
 * the result callback has filled in the outcome.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class rewardedvideoads : MonoBehaviour {
    /// <summary>
    /// Key prefix. The coroutine reads productname + "count" and writes 1 to productname itself on
    /// unlock; e.g. Shirt2 reads Shirt2count. A name with no seeded counter reads as 0 and unlocks
    /// after the first finished ad.
    /// </summary>
    public string productname;
	
	void Awake()
	{
		// GetInt returns 0 for a missing key, so this block runs only while the flag is unset;
		// setting the flag to 1 keeps later loads from wiping progress. Each group of four starts
		// its counters between 0 and 2, the number of extra finished ads needed before unlocking.
		if (PlayerPrefs.GetInt("addisplaysetting") == 0) 
		{
			PlayerPrefs.SetInt("addisplaysetting", 1);

			PlayerPrefs.SetInt("FiveHcount", 0);
			PlayerPrefs.SetInt("SevHcount", 1);
			PlayerPrefs.SetInt("Thoucount", 1);
			PlayerPrefs.SetInt("TwlHcount", 2);

			PlayerPrefs.SetInt("TwlScount", 0);
			PlayerPrefs.SetInt("FifScount", 1);
			PlayerPrefs.SetInt("SentScount", 2);
			PlayerPrefs.SetInt("EigScount", 2);

			PlayerPrefs.SetInt("SiGcount", 0);
			PlayerPrefs.SetInt("NinGcount", 1);
			PlayerPrefs.SetInt("TwlGcount", 1);
			PlayerPrefs.SetInt("FifGcount", 2);

			PlayerPrefs.SetInt("Shirt1count", 0);
			PlayerPrefs.SetInt("Shirt2count", 1);
			PlayerPrefs.SetInt("Shirt3count", 2);
			PlayerPrefs.SetInt("Shirt4count", 2);

			PlayerPrefs.SetInt("Pant_1count", 0);
			PlayerPrefs.SetInt("Pant_2count", 1);
			PlayerPrefs.SetInt("Pant_3count", 2);
			PlayerPrefs.SetInt("Pant_4count", 2);

			PlayerPrefs.SetInt("FiveHGcount", 0);
			PlayerPrefs.SetInt("SevHGcount", 1);
			PlayerPrefs.SetInt("ThouGcount", 1);
			PlayerPrefs.SetInt("TwlHGcount", 2);

			PlayerPrefs.SetInt("TwlSGcount", 0);
			PlayerPrefs.SetInt("FifSGcount", 1);
			PlayerPrefs.SetInt("SentSGcount", 2);
			PlayerPrefs.SetInt("EigSGcount", 2);

			PlayerPrefs.SetInt("SiGGcount", 0);
			PlayerPrefs.SetInt("NinGGcount", 1);
			PlayerPrefs.SetInt("TwlGGcount", 1);
			PlayerPrefs.SetInt("FifGGcount", 2);

			PlayerPrefs.SetInt("Shirt1Gcount", 0);
			PlayerPrefs.SetInt("Shirt2Gcount", 1);
			PlayerPrefs.SetInt("Shirt3Gcount", 2);
			PlayerPrefs.SetInt("Shirt4Gcount", 2);

			PlayerPrefs.SetInt("Pant_1Gcount", 0);
			PlayerPrefs.SetInt("Pant_2Gcount", 1);
			PlayerPrefs.SetInt("Pant_3Gcount", 2);
			PlayerPrefs.SetInt("Pant_4Gcount", 2);

			PlayerPrefs.SetInt("FiveHBcount", 0);
			PlayerPrefs.SetInt("SevHBcount", 1);
			PlayerPrefs.SetInt("ThouBcount", 1);
			PlayerPrefs.SetInt("TwlHBcount", 2);

			PlayerPrefs.SetInt("TwlSBcount", 0);
			PlayerPrefs.SetInt("FifSBcount", 1);
			PlayerPrefs.SetInt("SentSBcount", 2);
			PlayerPrefs.SetInt("EigSBcount", 2);

			PlayerPrefs.SetInt("SiGBcount", 0);
			PlayerPrefs.SetInt("NinGBcount", 1);
			PlayerPrefs.SetInt("TwlGBcount", 1);
			PlayerPrefs.SetInt("FifGBcount", 2);

			PlayerPrefs.SetInt("Shirt1Bcount", 0);
			PlayerPrefs.SetInt("Shirt2Bcount", 1);
			PlayerPrefs.SetInt("Shirt3Bcount", 2);
			PlayerPrefs.SetInt("Shirt4Bcount", 2);

			PlayerPrefs.SetInt("Pant_1Bcount", 0);
			PlayerPrefs.SetInt("Pant_2Bcount", 1);
			PlayerPrefs.SetInt("Pant_3Bcount", 2);
			PlayerPrefs.SetInt("Pant_4Bcount", 2);
		}
	}

    void Start () {
        // The second argument turns on test mode. An ad is attempted each time this component
        // starts.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        // Checks once per frame with no time limit.
        while (!Advertisement.IsReady())
            yield return null;
        ShowResult? result = null;
        // The callback stores the outcome; the loop below waits a frame at a time until it has
        // been set.
        Advertisement.Show(new ShowOptions { resultCallback = shown => result = shown });
        while (result == null)
            yield return null;

        // Reward logic runs only for an ad watched to the end; a skipped or failed one gives
        // nothing. Count 0 unlocks the item; 1 drops to 0; 2 drops to 1. E.g. a counter of 2 takes
        // three ads: 2 to 1, 1 to 0, then unlock.
        if (result != ShowResult.Finished)
            yield break;
        if (PlayerPrefs.GetInt(productname + "count") == 0)
        {
            PlayerPrefs.SetInt(productname, 1);
        }
        else if (PlayerPrefs.GetInt(productname + "count") == 1)
        {
            PlayerPrefs.SetInt(productname + "count", 0);
        }
        else if (PlayerPrefs.GetInt(productname + "count") == 2)
        {
            PlayerPrefs.SetInt(productname + "count", 1);
        }
    }
   
}
