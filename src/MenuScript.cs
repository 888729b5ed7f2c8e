/*
 * Runs a clothing shop for one fighter, chosen by the name of this component's object
 * ("Directional Light", "Ladies" or "Boy2"), which picks every PlayerPrefs key it touches. Tab
 * methods store the open category, 0 to 5, in "itemNo". Next and Previous move that category's
 * count field within 0 to 4. Update redraws the menu each frame from both and hides buttons for
 * owned entries. Buy methods spend "totalScore" on the entry currently shown and set an ownership
 * flag, and Equip saves owned selections as equipped indices before loading "LoadingScene". Update
 * is the only method that calls another, Stamina.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	/// <summary>
	/// Preview objects per category (shirt, headband, shoes, gloves, tattoo/pants), each indexed by
	/// its count field, so each array needs at least five entries. Index 0 is the free default and
	/// 1 to 4 are the priced entries, which the Buy methods find through activeSelf.
	/// </summary>
	public GameObject[] shirts;
	public GameObject[] headband;
	public GameObject[] shoes;
	public GameObject[] gloves;
	public GameObject[] tattoo;
	/// <summary>
	/// One panel per category, indexed by "itemNo". Update and the tab methods index up to 5, so
	/// items, itemsDeselect, itemsSelect and itemTitles each need six entries.
	/// </summary>
	public GameObject[] items;
	/// <summary>
	/// Tab look: the open tab has its deselect object hidden and its select object and title shown,
	/// and every other tab the reverse. Start and each tab method set all three arrays together.
	/// </summary>
	public GameObject[] itemsDeselect;
	public GameObject[] itemsSelect;
	public GameObject[] itemTitles;
	/// <summary>
	/// Selected entry per category, kept between 0 and 4 by Next and Previous. These fields are not
	/// saved; only Equip writes them to PlayerPrefs, and only for owned entries or for 0.
	/// </summary>
	public int headCount;
	public int shoeCount;
	public int gloveCount;
	public int tattCount;
	public int shirtCount;

	/// <summary>
	/// Second view of the selected entry per category, switched in step with the preview arrays and
	/// indexed by the same count, so each needs five entries as well. pantsDisplay follows
	/// tattCount and is used only for "Directional Light" and "Ladies".
	/// </summary>
	public GameObject[] headbandDisplay;
	public GameObject[] shoeDisplay;
	public GameObject[] gloveDisplay;
	public GameObject[] shirtDisplay;
	public GameObject[] pantsDisplay;
	
	/// <summary>
	/// Indexed by stamina level 0 to 3; at level 4 Stamina leaves them as they were.
	/// </summary>
	public GameObject[] staminaVideos;
	/// <summary>
	/// Only "Boy2" uses these: Update gives the tattooDisplay renderer tattooimages[tattCount], so
	/// tattooimages needs five materials.
	/// </summary>
	public GameObject tattooDisplay;
	public Material[] tattooimages;
	
	/// <summary>
	/// Stamina sets its fillAmount to 0.2 more than 0.2 per level, so level 0 shows 0.2 and level 4
	/// shows 1.
	/// </summary>
	public UISprite staminaBar;
	
	/// <summary>
	/// Shown on tabs 0 to 4 and hidden on the stamina tab, where Next and Previous change nothing.
	/// </summary>
	public GameObject next_obj;
	public GameObject previous_obj;
	
	/// <summary>
	/// Buy buttons, four per category, matching preview entries 1 to 4; tatoobtn belongs to the
	/// tattoo/pants category and its "Pant_" keys.
	/// </summary>
	public GameObject[] glovesbtn;
	public GameObject[] shirtbtn;
	public GameObject[] headbandbtn;
	public GameObject[] shoesbtn;
	public GameObject[] tatoobtn;
	
	/// <summary>
	/// Second button per priced entry, in the same order as the buy buttons and hidden under the
	/// same ownership key.
	/// </summary>
	public GameObject[] watch_btnShirt;
	public GameObject[] watch_btnPant;
	public GameObject[] watch_btnShoes;
	public GameObject[] watch_btnGloves;
	public GameObject[] watch_btnHeadband;
	
	/// <summary>
	/// Four objects, one shown per stamina level 0 to 3 and all hidden at level 4; Stamina changes
	/// them only for "Directional Light".
	/// </summary>
	public GameObject[] watchStaminavideos;

	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
		// PlayerPrefs keeps "itemNo" across sessions, so it is reset here; otherwise Update would
		// open the last used category while the tab visuals below mark tab 0.
		PlayerPrefs.SetInt("itemNo", 0);
		
		// Each block sets the whole array first and then flips one entry; done in the other order,
		// the loop would undo that entry.
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		// Each of these arrays needs at least one entry, since index 0 is the tab opened at start.
		itemTitles[0].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[0].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[0].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each branch redraws one category: hide every preview, show the one at the count, and do
		// the same for the display array. With headCount 2, only headband[2] and
		// headbandDisplay[2] stay active. Because this runs every frame, Next, Previous and tab
		// changes appear on the following frame.
		if(PlayerPrefs.GetInt("itemNo") == 0)
		{
			// Tabs 0 to 4 restore the arrows that the stamina tab hides.
			previous_obj.SetActive (true);
			next_obj.SetActive (true);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			// items[itemNo] ends as the only active panel; the same index drives the tab look set
			// by the tab methods.
			items[0].SetActive(true);
		
		
			for(int i = 0; i < headband.Length; i++)
			{
				headband[i].SetActive(false);
			}
			headband[headCount].SetActive(true);
			
			for(int i = 0; i < headbandDisplay.Length; i++)
			{
				headbandDisplay[i].SetActive(false);
			}
			headbandDisplay[headCount].SetActive(true);
			
			
		}
		else if(PlayerPrefs.GetInt("itemNo") == 1)
		{
			previous_obj.SetActive (true);
			next_obj.SetActive (true);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			items[1].SetActive(true);
			
			for(int i = 0; i < shoes.Length; i++)
			{
				shoes[i].SetActive(false);
			}
			shoes[shoeCount].SetActive(true);

			for(int i = 0; i < shoeDisplay.Length; i++)
			{
				shoeDisplay[i].SetActive(false);
			}
			shoeDisplay[shoeCount].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("itemNo") == 2)
		{
			previous_obj.SetActive (true);
			next_obj.SetActive (true);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			items[2].SetActive(true);
			
			for(int i = 0; i < gloves.Length; i++)
			{
				gloves[i].SetActive(false);
			}
			gloves[gloveCount].SetActive(true);

			for(int i = 0; i < gloveDisplay.Length; i++)
			{
				gloveDisplay[i].SetActive(false);
			}
			gloveDisplay[gloveCount].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("itemNo") == 3)
		{
			previous_obj.SetActive (true);
			next_obj.SetActive (true);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			items[3].SetActive(true);
			
			for(int i = 0; i < tattoo.Length; i++)
			{
				tattoo[i].SetActive(false);
			}
			tattoo[tattCount].SetActive(true);
			
			// Category 3 is shown differently per fighter: "Boy2" swaps a material, "Directional
			// Light" and "Ladies" toggle pantsDisplay objects, and any other name changes only the
			// tattoo previews.
			if(this.gameObject.name == "Boy2")
			{
				// Reassigned every frame, so the shown material follows tattCount while this tab
				// is open; tattCount 3 uses tattooimages[3].
				tattooDisplay.GetComponent<Renderer>().material = tattooimages[tattCount];
			}
			else if(this.gameObject.name == "Directional Light" || this.gameObject.name == "Ladies")
			{
				for(int i = 0; i < pantsDisplay.Length; i++)
				{
					pantsDisplay[i].SetActive(false);
				}
				// pantsDisplay needs five entries, as tattCount reaches 4.
				pantsDisplay[tattCount].SetActive(true);
			}
		}
		else if(PlayerPrefs.GetInt("itemNo") == 4)
		{
			previous_obj.SetActive (true);
			next_obj.SetActive (true);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			items[4].SetActive(true);
			
			for(int i = 0; i < shirts.Length; i++)
			{
				shirts[i].SetActive(false);
			}
			shirts[shirtCount].SetActive(true);

			for(int i = 0; i < shirtDisplay.Length; i++)
			{
				shirtDisplay[i].SetActive(false);
			}
			shirtDisplay[shirtCount].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("itemNo") == 5)
		{
			// The stamina tab has no entries to step through, so the arrows are hidden; Previous
			// and Next have no branch for itemNo 5 either.
			previous_obj.SetActive (false);
			next_obj.SetActive (false);
			for(int i = 0; i < items.Length; i++)
			{
				items[i].SetActive(false);
			}
			items[5].SetActive(true);
			
			// Called every frame while this tab is open, so a changed stamina upgrade value shows
			// without reopening the tab.
			Stamina();
		}
		
		
		// These ownership checks read this fighter's keys, as the buy methods set them: no suffix
		// for "Directional Light", "G" for "Ladies", "B" for "Boy2". Each button array is offset
		// by one from the item index:
		// headbandbtn[0] and watch_btnHeadband[0] stand for headband[1], because item 0 has no
		// price and no button. Nothing in this class re-enables a hidden button.
		string key = this.gameObject.name == "Ladies" ? "G" : this.gameObject.name == "Boy2" ? "B" : "";
		// A stored 1 means owned; PlayerPrefs.GetInt returns 0 for a missing key, so entries never
		// bought keep their buttons.
		if(PlayerPrefs.GetInt("FiveH" + key) == 1)
		{
			headbandbtn[0].SetActive(false);
			watch_btnHeadband[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("SevH" + key) == 1)
		{
			headbandbtn[1].SetActive(false);
			watch_btnHeadband[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Thou" + key) == 1)
		{
			headbandbtn[2].SetActive(false);
			watch_btnHeadband[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("TwlH" + key) == 1)
		{
			headbandbtn[3].SetActive(false);
			watch_btnHeadband[3].SetActive(false);
		}
		
		
		
		//shoe
		if(PlayerPrefs.GetInt("TwlS" + key) == 1)
		{
			shoesbtn[0].SetActive(false);
			watch_btnShoes[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("FifS" + key) == 1)
		{
			shoesbtn[1].SetActive(false);
			watch_btnShoes[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("SentS" + key) == 1)
		{
			shoesbtn[2].SetActive(false);
			watch_btnShoes[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("EigS" + key) == 1)
		{
			shoesbtn[3].SetActive(false);
			watch_btnShoes[3].SetActive(false);
		}
		
		
		//glove
		if(PlayerPrefs.GetInt("SiG" + key) == 1)
		{
			glovesbtn[0].SetActive(false);
			watch_btnGloves[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("NinG" + key) == 1)
		{
			glovesbtn[1].SetActive(false);
			watch_btnGloves[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("TwlG" + key) == 1)
		{
			glovesbtn[2].SetActive(false);
			watch_btnGloves[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("FifG" + key) == 1)
		{
			glovesbtn[3].SetActive(false);
			watch_btnGloves[3].SetActive(false);
		}
		
		//pants
		if(PlayerPrefs.GetInt("Pant_1" + key) == 1)
		{
			tatoobtn[0].SetActive(false);
			watch_btnPant[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Pant_2" + key) == 1)
		{
			tatoobtn[1].SetActive(false);
			watch_btnPant[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Pant_3" + key) == 1)
		{
			tatoobtn[2].SetActive(false);
			watch_btnPant[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Pant_4" + key) == 1)
		{
			tatoobtn[3].SetActive(false);
			watch_btnPant[3].SetActive(false);
		}
		
		//shirt
		if(PlayerPrefs.GetInt("Shirt1" + key) == 1)
		{
			shirtbtn[0].SetActive(false);
			watch_btnShirt[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Shirt2" + key) == 1)
		{
			shirtbtn[1].SetActive(false);
			watch_btnShirt[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Shirt3" + key) == 1)
		{
			shirtbtn[2].SetActive(false);
			watch_btnShirt[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Shirt4" + key) == 1)
		{
			shirtbtn[3].SetActive(false);
			watch_btnShirt[3].SetActive(false);
		}
	}
	
	/// <summary>
	/// Opens category 0: stores it in "itemNo" for Update, Previous and Next to read, and marks tab
	/// 0 as selected. No tab method touches the count fields, so each category comes back at its
	/// last browsed entry.
	/// </summary>
	public void Headband()
	{
		PlayerPrefs.SetInt("itemNo", 0);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[0].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[0].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[0].SetActive(true);
	}
	
	/// <summary>
	/// Opens category 1; shoeCount is kept, so the previously browsed shoe reappears on the next
	/// Update.
	/// </summary>
	public void Shoes()
	{
		PlayerPrefs.SetInt("itemNo", 1);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[1].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[1].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[1].SetActive(true);
	}
	
	/// <summary>
	/// Opens category 2; Update then shows gloves[gloveCount].
	/// </summary>
	public void Gloves()
	{
		PlayerPrefs.SetInt("itemNo", 2);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[2].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[2].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[2].SetActive(true);
	}
	
	/// <summary>
	/// Opens category 3, whose previews are the tattoo array and whose purchases go through
	/// Buy_pants.
	/// </summary>
	public void Tattoo()
	{
		PlayerPrefs.SetInt("itemNo", 3);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[3].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[3].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[3].SetActive(true);
	}
	
	/// <summary>
	/// Opens category 4; shirt entries are bought with Buy_shirt.
	/// </summary>
	public void Shirt()
	{
		PlayerPrefs.SetInt("itemNo", 4);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[4].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[4].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[4].SetActive(true);
	}
	
	/// <summary>
	/// Opens category 5, which Update handles by hiding the arrows and calling Stamina instead of
	/// showing an entry.
	/// </summary>
	public void PunchPower()
	{
		PlayerPrefs.SetInt("itemNo", 5);
		
		for(int i = 0; i < itemTitles.Length; i++)
		{
			itemTitles[i].SetActive(false);
		}
		itemTitles[5].SetActive(true);
		
		for(int i = 0; i < itemsDeselect.Length; i++)
		{
			itemsDeselect[i].SetActive(true);
		}
		itemsDeselect[5].SetActive(false);
		
		for(int i = 0; i < itemsSelect.Length; i++)
		{
			itemsSelect[i].SetActive(false);
		}
		itemsSelect[5].SetActive(true);
	}
	
	
	/// <summary>
	/// Steps the open category's count down by one, stopping at 0: shoeCount 1 becomes 0, and a
	/// further call keeps 0. Only the field changes; Update redraws on the next frame. For "itemNo"
	/// 5 or any value outside 0 to 4 nothing happens.
	/// </summary>
	public void Previous()
	{
		if(PlayerPrefs.GetInt("itemNo") == 0)
		{
			headCount = headCount - 1;
			
			// Using <= rather than == also lifts a count below 0, set in the Inspector, back to 0:
			// -1 becomes -2 and then 0.
			if(headCount <= 0)
			{
				headCount = 0;
			}
		}
		else if(PlayerPrefs.GetInt("itemNo") == 1)
		{
			shoeCount = shoeCount - 1;
			
			if(shoeCount <= 0)
			{
				shoeCount = 0;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo") == 2)
		{
			gloveCount = gloveCount - 1;
			
			if(gloveCount <= 0)
			{	
				gloveCount = 0;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo") == 3)
		{
			tattCount = tattCount - 1;
			
			if(tattCount <= 0)
			{	
				tattCount = 0;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo")  == 4)
		{
			shirtCount = shirtCount - 1;
			
			if(shirtCount <= 0)
			{	
				shirtCount = 0;
			}
		}
	}
	/// <summary>
	/// Steps the open category's count up by one, capped at 4, the highest priced entry: headCount
	/// 3 becomes 4, and another call leaves 4. Like Previous, it has no branch for the stamina tab.
	/// </summary>
	public void Next()
	{
		if(PlayerPrefs.GetInt("itemNo") == 0)
		{
			headCount = headCount + 1;
			
			// The cap keeps headband[headCount] and headbandDisplay[headCount] in range for
			// five-entry arrays.
			if(headCount >= 4)
			{
				headCount = 4;
			}
		}
		else if(PlayerPrefs.GetInt("itemNo") == 1)
		{
			shoeCount = shoeCount + 1;
			
			if(shoeCount >= 4)
			{
				shoeCount = 4;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo") == 2)
		{
			gloveCount = gloveCount + 1;
				
			if(gloveCount >= 4)
			{
				gloveCount = 4;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo") == 3)
		{
			tattCount = tattCount + 1;
				
			if(tattCount >= 4)
			{
				tattCount = 4;
			}
				
		}
		else if(PlayerPrefs.GetInt("itemNo") == 4)
		{
			shirtCount = shirtCount + 1;
			
			if(shirtCount >= 4)
			{	
				shirtCount = 4;
			}	
		}
	}
	
	/// <summary>
	/// Saves the selected entry of each of the five categories as this fighter's equipped index,
	/// then loads "LoadingScene". A priced entry (1 to 4) is written only if its ownership flag
	/// from the Buy methods is 1; otherwise the old equipped value stays. With headCount 2 on
	/// "Ladies", "headbandNoGirl" becomes 2 only when "SevHG" is 1. The scene loads whether or not
	/// anything was written.
	/// </summary>
	public void Equip()
	{
		// Categories are handled one after another and independently, so an unowned selection in
		// one does not stop the others from saving.
		if(headCount == 1)
		{
			// The object name picks both the ownership key suffix and the equip key; a name
			// outside the three writes nothing for entries 1 to 4.
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("FiveH") == 1)
				{
					PlayerPrefs.SetInt("headbandNo",headCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("FiveHG") == 1)
				{
					PlayerPrefs.SetInt("headbandNoGirl",headCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("FiveHB") == 1)
				{
					PlayerPrefs.SetInt("headbandNoBoy",headCount);
				}
			}
		}
		
		else if(headCount == 2)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("SevH") == 1)
				{
					PlayerPrefs.SetInt("headbandNo",headCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("SevHG") == 1)
				{
					PlayerPrefs.SetInt("headbandNoGirl",headCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("SevHB") == 1)
				{
					PlayerPrefs.SetInt("headbandNoBoy",headCount);
				}
			}
		}
		else if(headCount == 3)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Thou") == 1)
				{
					PlayerPrefs.SetInt("headbandNo",headCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("ThouG") == 1)
				{
					PlayerPrefs.SetInt("headbandNoGirl",headCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("ThouB") == 1)
				{
					PlayerPrefs.SetInt("headbandNoBoy",headCount);
				}
			}
		}
		else if(headCount == 4)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("TwlH") == 1)
				{
					PlayerPrefs.SetInt("headbandNo",headCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("TwlHG") == 1)
				{
					PlayerPrefs.SetInt("headbandNoGirl",headCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("TwlHB") == 1)
				{
					PlayerPrefs.SetInt("headbandNoBoy",headCount);
				}
			}
		}
		else if(headCount == 0)
        {
			// Entry 0 is free, so it is saved without an ownership check, and to the equip keys of
			// all three fighters at once.
			PlayerPrefs.SetInt("headbandNo", headCount);
			PlayerPrefs.SetInt("headbandNoGirl", headCount);
			PlayerPrefs.SetInt("headbandNoBoy", headCount);
		}
		
		
		//shoe
		if(shoeCount == 1)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("TwlS") == 1)
				{
					PlayerPrefs.SetInt("shoeNo",shoeCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("TwlSG") == 1)
				{
					PlayerPrefs.SetInt("shoeNoGirl",shoeCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("TwlSB") == 1)
				{
					PlayerPrefs.SetInt("shoeNoBoy",shoeCount);
				}
			}
		}
		
		else if(shoeCount == 2)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("FifS") == 1)
				{
					PlayerPrefs.SetInt("shoeNo",shoeCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("FifSG") == 1)
				{
					PlayerPrefs.SetInt("shoeNoGirl",shoeCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("FifSB") == 1)
				{
					PlayerPrefs.SetInt("shoeNoBoy",shoeCount);
				}
			}
		}
		else if(shoeCount == 3)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("SentS") == 1)
				{
					PlayerPrefs.SetInt("shoeNo",shoeCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("SentSG") == 1)
				{
					PlayerPrefs.SetInt("shoeNoGirl",shoeCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("SentSB") == 1)
				{
					PlayerPrefs.SetInt("shoeNoBoy",shoeCount);
				}
			}
		}
		else if(shoeCount == 4)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("EigS") == 1)
				{
					PlayerPrefs.SetInt("shoeNo",shoeCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("EigSG") == 1)
				{
					PlayerPrefs.SetInt("shoeNoGirl",shoeCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("EigSB") == 1)
				{
					PlayerPrefs.SetInt("shoeNoBoy",shoeCount);
				}
			}
		}
		else if(shoeCount  == 0)
        {
			// As with headbands, shoe entry 0 goes to all three fighters' shoe keys.
			PlayerPrefs.SetInt("shoeNo", shoeCount);
			PlayerPrefs.SetInt("shoeNoBoy", shoeCount);
			PlayerPrefs.SetInt("shoeNoGirl", shoeCount);
		}
		
		
		//glove
		if(gloveCount == 1)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("SiG") == 1)
				{
					PlayerPrefs.SetInt("gloveNo",gloveCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("SiGG") == 1)
				{
					PlayerPrefs.SetInt("gloveNoGirl",gloveCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("SiGB") == 1)
				{
					PlayerPrefs.SetInt("gloveNoBoy",gloveCount);
				}
			}
		}
		
		else if(gloveCount == 2)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("NinG") == 1)
				{
					PlayerPrefs.SetInt("gloveNo",gloveCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("NinGG") == 1)
				{
					PlayerPrefs.SetInt("gloveNoGirl",gloveCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("NinGB") == 1)
				{
					PlayerPrefs.SetInt("gloveNoBoy",gloveCount);
				}
			}
		}
		else if(gloveCount == 3)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("TwlG") == 1)
				{
					PlayerPrefs.SetInt("gloveNo",gloveCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("TwlGG") == 1)
				{
					PlayerPrefs.SetInt("gloveNoGirl",gloveCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("TwlGB") == 1)
				{
					PlayerPrefs.SetInt("gloveNoBoy",gloveCount);
				}
			}
		}
		else if(gloveCount == 4)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("FifG") == 1)
				{
					PlayerPrefs.SetInt("gloveNo",gloveCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("FifGG") == 1)
				{
					PlayerPrefs.SetInt("gloveNoGirl",gloveCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("FifGB") == 1)
				{
					PlayerPrefs.SetInt("gloveNoBoy",gloveCount);
				}
			}
		}
		else if(gloveCount == 0)
        {
			PlayerPrefs.SetInt("gloveNo", gloveCount);
			PlayerPrefs.SetInt("gloveNoGirl", gloveCount);
			PlayerPrefs.SetInt("gloveNoBoy", gloveCount);
		}
		
		//tat
		if(tattCount == 1)
		{
			// Tattoo/pants selections are checked against the "Pant_" keys set by Buy_pants but
			// saved under the "tattooNo" keys.
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Pant_1") == 1)
				{
					PlayerPrefs.SetInt("tattooNo",tattCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Pant_1G") == 1)
				{
					PlayerPrefs.SetInt("tattooNoGirl",tattCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Pant_1B") == 1)
				{
					PlayerPrefs.SetInt("tattooNoBoy",tattCount);
				}
			}
		}
		
		else if(tattCount == 2)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Pant_2") == 1)
				{
					PlayerPrefs.SetInt("tattooNo",tattCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Pant_2G") == 1)
				{
					PlayerPrefs.SetInt("tattooNoGirl",tattCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Pant_2B") == 1)
				{
					PlayerPrefs.SetInt("tattooNoBoy",tattCount);
				}
			}
		}
		else if(tattCount == 3)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Pant_3") == 1)
				{
					PlayerPrefs.SetInt("tattooNo",tattCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Pant_3G") == 1)
				{
					PlayerPrefs.SetInt("tattooNoGirl",tattCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Pant_3B") == 1)
				{
					PlayerPrefs.SetInt("tattooNoBoy",tattCount);
				}
			}
		}
		else if(tattCount == 4)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Pant_4") == 1)
				{
					PlayerPrefs.SetInt("tattooNo",tattCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Pant_4G") == 1)
				{
					PlayerPrefs.SetInt("tattooNoGirl",tattCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Pant_4B") == 1)
				{
					PlayerPrefs.SetInt("tattooNoBoy",tattCount);
				}
			}
		}
		else if(tattCount == 0)
        {
			// Entry 0 sets the tattoo choice of all three fighters to 0.
			PlayerPrefs.SetInt("tattooNo", tattCount);
			PlayerPrefs.SetInt("tattooNoGirl", tattCount);
			PlayerPrefs.SetInt("tattooNoBoy", tattCount);
		}
		
		//shirt
		if(shirtCount == 1)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Shirt1") == 1)
				{
					PlayerPrefs.SetInt("shirtNo",shirtCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Shirt1G") == 1)
				{
					PlayerPrefs.SetInt("shirtNoGirl",shirtCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Shirt1B") == 1)
				{
					PlayerPrefs.SetInt("shirtNoBoy",shirtCount);
				}
			}
		}
		
		else if(shirtCount == 2)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Shirt2") == 1)
				{
					PlayerPrefs.SetInt("shirtNo",shirtCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Shirt2G") == 1)
				{
					PlayerPrefs.SetInt("shirtNoGirl",shirtCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Shirt2B") == 1)
				{
					PlayerPrefs.SetInt("shirtNoBoy",shirtCount);
				}
			}
		}
		else if(shirtCount == 3)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Shirt3") == 1)
				{
					PlayerPrefs.SetInt("shirtNo",shirtCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Shirt3G") == 1)
				{
					PlayerPrefs.SetInt("shirtNoGirl",shirtCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Shirt3B") == 1)
				{
					PlayerPrefs.SetInt("shirtNoBoy",shirtCount);
				}
			}
		}
		else if(shirtCount == 4)
		{
			if(this.gameObject.name == "Directional Light")
			{
				if(PlayerPrefs.GetInt("Shirt4") == 1)
				{
					PlayerPrefs.SetInt("shirtNo",shirtCount);
				}
			}
			else if(this.gameObject.name == "Ladies")
			{
				if(PlayerPrefs.GetInt("Shirt4G") == 1)
				{
					PlayerPrefs.SetInt("shirtNoGirl",shirtCount);
				}
			}
			else if(this.gameObject.name == "Boy2")
			{
				if(PlayerPrefs.GetInt("Shirt4B") == 1)
				{
					PlayerPrefs.SetInt("shirtNoBoy",shirtCount);
				}
			}
		}
		else if(shirtCount == 0)
        {
			PlayerPrefs.SetInt("shirtNo", shirtCount);
			PlayerPrefs.SetInt("shirtNoGirl", shirtCount);
			PlayerPrefs.SetInt("shirtNoBoy", shirtCount);
		}
		
		// Runs after every category is written; the count fields belong to this component, so the
		// saved keys are what carries the choice to the next scene.
		Application.LoadLevel("LoadingScene");
	}
	
	/// <summary>
	/// Shows this fighter's stamina upgrade level, read from "upgradeStamina1" ("Directional
	/// Light"), "upgradeStamina2" ("Ladies") or "upgradeStamina3" ("Boy2"). Levels 0 to 3 set the
	/// bar to 0.2, 0.4, 0.6 or 0.8 and show only staminaVideos[level]. Level 4 fills the bar and
	/// leaves staminaVideos unchanged. Any value outside 0 to 4 changes nothing, and this method
	/// never writes the upgrade key.
	/// </summary>
	public void Stamina()
	{
		if(this.gameObject.name == "Directional Light")
		{
			// Worked case: upgradeStamina1 = 2 gives fillAmount 0.6, with staminaVideos[2] and
			// watchStaminavideos[2] the only ones active in their arrays.
			if(PlayerPrefs.GetInt("upgradeStamina1") == 0)
			{
				staminaBar.fillAmount = 0.2f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false); 
				} 
				
				// Levels 0 to 3 index staminaVideos directly, so it needs at least four entries.
				staminaVideos[0].SetActive(true);
				
				// Only this fighter's branch also switches watchStaminavideos, showing exactly the
				// one for the current level.
				watchStaminavideos[0].SetActive(true);
				watchStaminavideos[1].SetActive(false);
				watchStaminavideos[2].SetActive(false);
				watchStaminavideos[3].SetActive(false); 
			}
			else if(PlayerPrefs.GetInt("upgradeStamina1") == 1)
			{
				staminaBar.fillAmount = 0.4f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[1].SetActive(true);
				

				watchStaminavideos[0].SetActive(false);
				watchStaminavideos[1].SetActive(true);
				watchStaminavideos[2].SetActive(false);
				watchStaminavideos[3].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina1") == 2)
			{
				staminaBar.fillAmount = 0.6f;

				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[2].SetActive(true);
				
				watchStaminavideos[0].SetActive(false);
				watchStaminavideos[1].SetActive(false);
				watchStaminavideos[2].SetActive(true);
				watchStaminavideos[3].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina1") == 3)
			{
				staminaBar.fillAmount = 0.8f;

				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[3].SetActive(true);
				
				watchStaminavideos[0].SetActive(false);
				watchStaminavideos[1].SetActive(false);
				watchStaminavideos[2].SetActive(false);
				watchStaminavideos[3].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina1") == 4)
			{
				// At the top level all four watch objects are hidden and the bar is full.
				staminaBar.fillAmount = 1;
				
				watchStaminavideos[0].SetActive(false);
				watchStaminavideos[1].SetActive(false);
				watchStaminavideos[2].SetActive(false);
				watchStaminavideos[3].SetActive(false);
			}
		}
		
		else if(this.gameObject.name == "Ladies")
		{
			// Same level-to-bar mapping for "Ladies", without touching watchStaminavideos.
			if(PlayerPrefs.GetInt("upgradeStamina2") == 0)
			{
				staminaBar.fillAmount = 0.2f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false); 
				} 
				
				staminaVideos[0].SetActive(true);
				
			}
			else if(PlayerPrefs.GetInt("upgradeStamina2") == 1)
			{
				staminaBar.fillAmount = 0.4f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[1].SetActive(true);

			}
			else if(PlayerPrefs.GetInt("upgradeStamina2") == 2)
			{
				staminaBar.fillAmount = 0.6f;

				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[2].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina2") == 3)
			{
				staminaBar.fillAmount = 0.8f;

				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[3].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina2") == 4)
			{
				// Level 4 only fills the bar; whichever stamina video was last shown stays active.
				staminaBar.fillAmount = 1;
			}
		}
		
		else if(this.gameObject.name == "Boy2")
		{
			// Same mapping for "Boy2", using "upgradeStamina3".
			if(PlayerPrefs.GetInt("upgradeStamina3") == 0)
			{
				staminaBar.fillAmount = 0.2f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false); 
				} 
				
				staminaVideos[0].SetActive(true);
				
			}
			else if(PlayerPrefs.GetInt("upgradeStamina3") == 1)
			{
				staminaBar.fillAmount = 0.4f;

				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[1].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina3") == 2)
			{
				staminaBar.fillAmount = 0.6f;

				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[2].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina3") == 3)
			{
				staminaBar.fillAmount = 0.8f;
				
				for(int i = 0; i < staminaVideos.Length; i++)
				{
					staminaVideos[i].SetActive(false);
				} 
				
				staminaVideos[3].SetActive(true);
			}
			else if(PlayerPrefs.GetInt("upgradeStamina3") == 4)
			{
				staminaBar.fillAmount = 1;
			}
		} 
	}
	
	/// <summary>
	/// Buys the headband currently shown. Whichever of headband[1] to headband[4] is active picks
	/// the price: 500, 750, 1000 or 1250. If "totalScore" covers it, the price is taken off and
	/// this fighter's flag is set to 1, which Update reads to hide the buttons and Equip reads to
	/// allow equipping. With totalScore 1100 and headband[3] shown, 100 remains and "Thou" plus the
	/// suffix is set; with 900, nothing changes. While entry 0 is shown, nothing happens.
	/// </summary>
	public void Buy_Headband()
	{
		// The four checks are separate ifs, not an else chain; on the headband tab Update leaves
		// one preview active, so at most one passes.
		if(headband[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 500)
			{
				// The balance written is the score after paying, and the check above keeps it from
				// going below 0.
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 500);
				
				// The suffix must match the one Update and Equip read for this fighter: none, "G"
				// or "B".
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("FiveH", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("FiveHG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("FiveHB", 1);
				}
			}
		}
		
		if(headband[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 750)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 750);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("SevH", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("SevHG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("SevHB", 1);
				}
			}
		}
		
		if(headband[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1000)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1000);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Thou", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("ThouG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("ThouB", 1);
				}
			}
		}
		
		if(headband[4].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1250)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1250);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("TwlH", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("TwlHG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("TwlHB", 1);
				}
			}
		}
	}
	
	/// <summary>
	/// Same purchase flow as Buy_Headband for shoes[1] to shoes[4], priced 1250, 1500, 1750 and
	/// 1800. With 2000 points and shoes[4] shown, 200 remain and "EigS" plus the suffix is set.
	/// </summary>
	public void Buy_shoes()
	{
		if(shoes[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1250)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1250);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("TwlS", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("TwlSG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("TwlSB", 1);
				}
			}
		}
		if(shoes[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1500)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1500);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("FifS", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("FifSG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("FifSB", 1);
				}
			}
		}
		if(shoes[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1750)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1750);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("SentS", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("SentSG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("SentSB", 1);
				}
			}
		}
		if(shoes[4].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1800)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1800);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("EigS", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("EigSG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("EigSB", 1);
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow for gloves, priced 600, 900, 1200 and 1500. With 1000 points and gloves[2] shown,
	/// 100 remain and "NinG" plus the suffix is set.
	/// </summary>
	public void Buy_Gloves()
	{
		if(gloves[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 600)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 600);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("SiG", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("SiGG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("SiGB", 1);
				}
			}
		}
		
		if(gloves[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 900)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 900);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("NinG", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("NinGG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("NinGB", 1);
				}
			}
		}
		
		if(gloves[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1200)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1200);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("TwlG", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("TwlGG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("TwlGB", 1);
				}
			}
		}
		
		if(gloves[4].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1500)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1500);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("FifG", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("FifGG", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("FifGB", 1);
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow for shirts, priced 800, 1200, 1500 and 1800. It sets flags "Shirt1" to "Shirt4"
	/// plus the suffix, which Equip reads for shirtCount 1 to 4.
	/// </summary>
	public void Buy_shirt()
	{
		if(shirts[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 800)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 800);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Shirt1", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Shirt1G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Shirt1B", 1);
				}
			}
		}
		
		if(shirts[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1200)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1200);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Shirt2", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Shirt2G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Shirt2B", 1);
				}
			}
		}
		
		if(shirts[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1500)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1500);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Shirt3", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Shirt3G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Shirt3B", 1);
				}
			}
		}
		
		if(shirts[4].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1800)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1800);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Shirt4", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Shirt4G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Shirt4B", 1);
				}
			}
		}
	}
	
	/// <summary>
	/// Buys from the tattoo preview array, the category-3 entries, priced 500, 1000, 1250 and 1500.
	/// Its "Pant_1" to "Pant_4" flags drive tatoobtn in Update and the "tattooNo" keys in Equip.
	/// </summary>
	public void Buy_pants()
	{
		if(tattoo[1].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 500)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 500);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Pant_1", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Pant_1G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Pant_1B", 1);
				}
			}
		}
		
		if(tattoo[2].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1000)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1000);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Pant_2", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Pant_2G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Pant_2B", 1);
				}
			}
		}
		
		if(tattoo[3].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1250)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1250);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Pant_3", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Pant_3G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Pant_3B", 1);
				}
			}
		}
		
		// With 1600 points and tattoo[4] shown, 100 remain and "Pant_4" plus the fighter suffix is
		// set to 1.
		if(tattoo[4].activeSelf)
		{
			if(PlayerPrefs.GetInt("totalScore") >= 1500)
			{
				PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 1500);
				
				if(this.gameObject.name == "Directional Light")
				{
					PlayerPrefs.SetInt("Pant_4", 1);
				}
				else if(this.gameObject.name == "Ladies")
				{
					PlayerPrefs.SetInt("Pant_4G", 1);
				}
				else if(this.gameObject.name == "Boy2")
				{
					PlayerPrefs.SetInt("Pant_4B", 1);
				}
			}
		}
	}
}
