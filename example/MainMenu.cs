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
	}
}
