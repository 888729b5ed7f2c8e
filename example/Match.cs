using UnityEngine;
using static Build;

/// <summary>
/// The match, "LoadingScene", built as the game's scripts expect it.
/// </summary>
static class Match
{
	/// <summary>
	/// The fighters' Animator controller: each attack bool leads to a state of its name, tagged
	/// PlayerAttacking.
	/// </summary>
	public static RuntimeAnimatorController Moves()
	{
		return Controller("Idle", "PlayerAttacking", 6, "punch", "punchl", "hook", "hitstomach", "kickRight", "downkick",
			"playerreact:react", "playerdeath:death");
	}

	public static void Build()
	{
		IngameScript game = Add<IngameScript>("IngameScript");
		game.storyMode = Obj("storyMode");
		game.storyMode.tag = "level";
		game.storyMode.AddComponent<LevelsScript>().enabled = false;
		game.survivalMode = Obj("survivalMode");
		game.survivalMode.tag = "survival";
		game.survivalMode.AddComponent<EnemiesInstantScript>().enabled = false;
		game.timeMode = Obj("timeMode");
		game.timeMode.tag = "time";
		game.timeMode.AddComponent<EnemiesInstantScript>().enabled = false;
		game.pause_obj = Obj("pause_obj");
		game.soundOn = Obj("soundOn");
		game.Soundoff = Obj("Soundoff");
		game.tutorialObj = Obj("tutorialObj");
		game.story_bg = Obj("story_bg");
		game.enemyTargetLabel = Obj("enemyTargetLabel");
		game.enemyTargetLabel.AddComponent<UILabel>();
		game.staminaBar = Add<UISprite>("staminaBar");
		game.players = new[] { Fighter("Player1"), Fighter("Player2"), Fighter("Player3") };
		game.playerPics = Objs("playerPics", 3);
		game.playerUi = Objs("playerUi", 2);
		game.playerStories = Objs("playerStories", 3);
		game.level_num1 = Levels1;
		game.level_num2 = Levels2;
		game.level_num3 = Levels3;

		Add<partScript>("partScript").partilcel = Add<ParticleSystem>("partilcel", false);
	}

	/// <summary>
	/// A fighter, hidden until IngameScript picks it: controls, health bars and outfit.
	/// </summary>
	static GameObject Fighter(string name)
	{
		GameObject fighter = Obj(name, false);
		fighter.tag = "Player";
		fighter.AddComponent<Collider>();
		Animate(fighter, Moves());
		string owner = name + " ";

		Swipe_Controller controls = fighter.AddComponent<Swipe_Controller>();
		controls.Is_Swipe = controls.Is_CanSwipe = true;
		controls.InputDelay = 0.2f;
		controls.particles = Engine.Prefab(owner + "particles");
		controls.handPosRight = Obj(owner + "handPosRight", true, 2);
		controls.handPosLeft = Obj(owner + "handPosLeft", true, -2);
		Parts(controls, owner);

		Parts(fighter.AddComponent<PlayerHealthScript>(), owner);

		GamePlayScript outfit = fighter.AddComponent<GamePlayScript>();
		Arrays(outfit, owner, 5, "headband", "shoe", "glove", "shirt", "pants");
		outfit.tattoo = Obj(owner + "tattoo");
		outfit.tattoo.AddComponent<Renderer>();
		outfit.tattooimages = Materials("tattooimages", 5);
		return fighter;
	}
}
