/*
 * Dresses a character at scene start from saved choices. The GameObject's name picks a set of
 * PlayerPrefs keys. For each outfit slot every piece is hidden and only the piece at the stored
 * index is shown. Player3 gets a tattoo material in place of a pants piece.
 */
using UnityEngine;

public class GamePlayScript : MonoBehaviour {

    public GameObject[] headband,shoe,glove,shirt,pants;
    public GameObject tattoo;
    public Material[] tattooimages;

	/// <summary>
	/// Runs once. A name other than Player1, Player2 or Player3 leaves every piece as the scene set
	/// it.
	/// </summary>
	void Start () 
	{
		if(this.gameObject.name=="Player1")
		{
			for(int h=0;h<headband.Length;h++)
			{
				headband[h].SetActive(false);
			}
			// GetInt returns 0 for an unset key, so the first headband is the default. Each stored
			// index must be below its array's length or the indexing throws.
			headband[PlayerPrefs.GetInt("headbandNo")].SetActive(true);

			for(int s=0;s<shoe.Length;s++)
			{
				shoe[s].SetActive(false);
			}
			shoe[PlayerPrefs.GetInt("shoeNo")].SetActive(true);

			for(int ge=0;ge<glove.Length;ge++)
			{
				glove[ge].SetActive(false);
			}
			glove[PlayerPrefs.GetInt("gloveNo")].SetActive(true);


			for(int s=0;s<shirt.Length;s++)
			{
				shirt[s].SetActive(false);
			}
			shirt[PlayerPrefs.GetInt("shirtNo")].SetActive(true);

			for(int p=0;p<pants.Length;p++)
			{
				pants[p].SetActive(false);
			}
			// The pants piece is chosen by the value saved under tattooNo.
			pants[PlayerPrefs.GetInt("tattooNo")].SetActive(true);
		}

		else if(this.gameObject.name=="Player2")
		{
			for(int h=0;h<headband.Length;h++)
			{
				headband[h].SetActive(false);
			}
			headband[PlayerPrefs.GetInt("headbandNoGirl")].SetActive(true);

			for(int s=0;s<shoe.Length;s++)
			{
				shoe[s].SetActive(false);
			}
			shoe[PlayerPrefs.GetInt("shoeNoGirl")].SetActive(true);

			for(int ge=0;ge<glove.Length;ge++)
			{
				glove[ge].SetActive(false);
			}
			glove[PlayerPrefs.GetInt("gloveNoGirl")].SetActive(true);


			for(int s=0;s<shirt.Length;s++)
			{
				shirt[s].SetActive(false);
			}
			shirt[PlayerPrefs.GetInt("shirtNoGirl")].SetActive(true);

			for(int p=0;p<pants.Length;p++)
			{
				pants[p].SetActive(false);
			}
			pants[PlayerPrefs.GetInt("tattooNoGirl")].SetActive(true);
		}

		else if(this.gameObject.name=="Player3")
		{
			for(int h=0;h<headband.Length;h++)
			{
				headband[h].SetActive(false);
			}
			headband[PlayerPrefs.GetInt("headbandNoBoy")].SetActive(true);

			for(int s=0;s<shoe.Length;s++)
			{
				shoe[s].SetActive(false);
			}
			shoe[PlayerPrefs.GetInt("shoeNoBoy")].SetActive(true);

			for(int ge=0;ge<glove.Length;ge++)
			{
				glove[ge].SetActive(false);
			}
			glove[PlayerPrefs.GetInt("gloveNoBoy")].SetActive(true);


			for(int s=0;s<shirt.Length;s++)
			{
				shirt[s].SetActive(false);
			}
			shirt[PlayerPrefs.GetInt("shirtNoBoy")].SetActive(true);

			// For Player3 the pants are left untouched, and the tattoo renderer takes the
			// tattooimages entry at tattooNoBoy.
			if(this.gameObject.name=="Player3")
			tattoo.GetComponent<Renderer>().material=tattooimages[PlayerPrefs.GetInt("tattooNoBoy")];
		}
	}

	void Update () 
	{
		
	}
}
