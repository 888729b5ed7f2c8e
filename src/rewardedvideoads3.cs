/*
 * Shows one Unity Ads video when the component starts, and raises upgradeStamina3 by one when the
 * video is watched to the end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class rewardedvideoads3 : MonoBehaviour {

	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
            yield return null;
        ShowResult? result = null;
        Advertisement.Show(new ShowOptions { resultCallback = shown => result = shown });
        while (result == null)
            yield return null;
        // A skipped or failed ad gives nothing.
        if (result != ShowResult.Finished)
            yield break;

        // Values 0 to 3 go up by one, so the stored value tops out at 4; e.g. 3 becomes 4, and 4
        // stays 4.
        if (PlayerPrefs.GetInt("upgradeStamina3") <= 3)
        {
            PlayerPrefs.SetInt("upgradeStamina3", (PlayerPrefs.GetInt("upgradeStamina3") + 1));
        }
    }
}
