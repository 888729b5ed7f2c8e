using Facebook.Unity.Example;
using UnityEngine;
using static Build;

/// <summary>
/// The MainMenu scene, built as the game's scripts expect it.
/// </summary>
static class MainMenu
{
	public static void Build()
	{
		// The intro: the logo fades in from transparent; title and fighter wait hidden.
		Alpha alpha = Add<Alpha>("Alpha");
		alpha.Al = Obj("Al");
		alpha.Al.AddComponent<UISprite>().color = new Color(1, 1, 1, 0);
		alpha.menuPlayer = Obj("menuPlayer", false);
		alpha.title = Obj("title", false);
		alpha.title.AddComponent<Animator>().enabled = false;

		// The menu screens. The fighter screen waits hidden, so that what it holds starts when it
		// first opens.
		MenuUiscript menu = Add<MenuUiscript>("MenuUiscript");
		menu.title = alpha.title;
		menu.playerSelection = Obj("playerSelection", false);
		Parts(menu);
		menu.selectModeBtns = Objs("selectModeBtns", 3);
		menu.mainmenubtns = Objs("mainmenubtns", 3);
		foreach (GameObject button in menu.selectModeBtns)
		{
			button.AddComponent<Animator>();
		}
		foreach (GameObject button in menu.mainmenubtns)
		{
			button.AddComponent<Animator>();
		}

		menu.Levels_all = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			LevelSelectScript level = Add<LevelSelectScript>("Level" + i);
			level.levelNum = i;
			level.levelSelectObj = menu.levelSelection;
			level.playerUpgradeObj = menu.playerSelection;
			level.camera = menu.camera;
			level.star1 = Obj(level.name + " star1", false);
			level.star2 = Obj(level.name + " star2", false);
			level.star3 = Obj(level.name + " star3", false);
			level.lock_obj = Obj(level.name + " lock_obj");
			menu.Levels_all[i] = level.gameObject;
		}

		// The level carousel.
		ObjectView view = Add<ObjectView>("ObjectView");
		view.objects = new[] { Obj("objects0", true, 0), Obj("objects1", true, 10), Obj("objects2", true, 20) };

		// The fighter screen: the fighter of the chosen level, and each fighter's shop.
		PlayerDisplayScript display = menu.playerSelection.AddComponent<PlayerDisplayScript>();
		display.players = Objs("players", 3);
		display.level_num1 = Levels1;
		display.level_num2 = Levels2;
		display.level_num3 = Levels3;
		display.P = new[] { Shop("Directional Light"), Shop("Ladies"), Shop("Boy2") };

		// One hidden object a rewarded ad; its watch button shows it.
		string[] items = { "FiveH", "SevH", "Thou", "TwlH", "TwlS", "FifS", "SentS", "EigS", "SiG", "NinG", "TwlG", "FifG",
			"Shirt1", "Shirt2", "Shirt3", "Shirt4", "Pant_1", "Pant_2", "Pant_3", "Pant_4" };
		foreach (string fighter in new[] { "", "G", "B" })
		{
			foreach (string item in items)
			{
				Add<rewardedvideoads>("Ad" + item + fighter, false).productname = item + fighter;
			}
		}
		Add<rewardedvideoads1>("AdStamina1", false);
		Add<rewardedvideoads2>("AdStamina2", false);
		Add<rewardedvideoads3>("AdStamina3", false);

		Add<FBExample>("FBExample");
		SpriteButtonLeftPos3 promotion = Add<SpriteButtonLeftPos3>("SpriteButtonLeftPos3");
		promotion.gameurl = "https://play.google.com/store/apps/details?id=com.example.game";
		promotion.textureurl = "";
	}

	/// <summary>
	/// A fighter's shop, disabled until the fighter screen picks it: five items a category, four
	/// buy and watch buttons, four stamina videos, six tabs.
	/// </summary>
	static GameObject Shop(string fighter)
	{
		MenuScript shop = Add<MenuScript>(fighter);
		shop.enabled = false;
		string owner = fighter + " ";
		Arrays(shop, owner, 5, "shirts", "headband", "shoes", "gloves", "tattoo",
			"headbandDisplay", "shoeDisplay", "gloveDisplay", "shirtDisplay", "pantsDisplay");
		Arrays(shop, owner, 6, "items", "itemsDeselect", "itemsSelect", "itemTitles");
		Arrays(shop, owner, 4, "staminaVideos", "glovesbtn", "shirtbtn", "headbandbtn", "shoesbtn", "tatoobtn",
			"watch_btnShirt", "watch_btnPant", "watch_btnShoes", "watch_btnGloves", "watch_btnHeadband", "watchStaminavideos");
		Parts(shop, owner);
		shop.tattooDisplay.AddComponent<Renderer>();
		shop.tattooimages = Materials("tattooimages", 5);
		return shop.gameObject;
	}
}
