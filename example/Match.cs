/*
 * Builds the match scene: an IngameScript whose three mode objects each hold a disabled mode
 * script, three hidden fighters from Fighter, and one set of enemy prefabs, spawn points, stopping
 * points, environments and timer label. These same objects go to LevelsScript and to both
 * EnemiesInstantScript instances, so every mode works between the same positions and gets the same
 * timer label. The local Enemy function gives each enemy prefab and boss its tag, Collider,
 * Animator and particle prefabs.
 */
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
		// A bool without a colon leads to a state of its own name; the count 6 tags punch through
		// downkick, leaving react and death untagged.
		return Controller("Idle", "PlayerAttacking", 6, "punch", "punchl", "hook", "hitstomach", "kickRight", "downkick",
			"playerreact:react", "playerdeath:death");
	}

	public static void Build()
	{
		IngameScript game = Add<IngameScript>("IngameScript");
		game.storyMode = Obj("storyMode");
		game.storyMode.tag = "level";
		// Wake checks only the object, so Awake still runs for these disabled scripts at load,
		// while Frame skips their Start and Update until something enables them.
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
		// The same array becomes levels.players below, so IngameScript and LevelsScript hold the
		// same three fighters.
		game.players = new[] { Fighter("Player1"), Fighter("Player2"), Fighter("Player3") };
		game.playerPics = Objs("playerPics", 3);
		game.playerUi = Objs("playerUi", 2);
		game.playerStories = Objs("playerStories", 3);
		game.level_num1 = Levels1;
		game.level_num2 = Levels2;
		game.level_num3 = Levels3;

		Add<partScript>("partScript").partilcel = Add<ParticleSystem>("partilcel", false);

		// The enemies: where they come from, where they stop beside the fighter, their effects.
		RuntimeAnimatorController enemyMoves = Controller("Idle", "enemyattack", 3,
			"hit:Enemy_Punch_R", "hitRight:Enemy_Punch_L", "kick:EnemyKick", "walk:Walk", "idle:Idle", "die:Death");
		// Engine.Prefab keeps these out of the scene's list, so they are never woken or updated;
		// every enemy and boss gets these same references.
		GameObject blood = Engine.Prefab("bloodpart");
		GameObject[] hits = Prefabs("hitParticles", 7);
		GameObject[] score = Prefabs("scoreParticle", 6);
		GameObject[] energy = Prefabs("playerEnergyParticles", 6);
		// Shared setup for the enemy prefabs and the bosses: a Collider, the one enemyMoves
		// controller, whose first three states (Enemy_Punch_R, Enemy_Punch_L, EnemyKick) carry the
		// enemyattack tag, and the shared effects.
		EnemyLeftTowardsPlayer Enemy(GameObject o, string tag)
		{
			o.tag = tag;
			o.AddComponent<Collider>();
			Animate(o, enemyMoves);
			EnemyLeftTowardsPlayer enemy = o.AddComponent<EnemyLeftTowardsPlayer>();
			enemy.bloodpart = blood;
			enemy.hitParticles = hits;
			enemy.scoreParticle = score;
			enemy.playerEnergyParticles = energy;
			return enemy;
		}
		GameObject[] enemies = { Engine.Prefab("enemies0"), Engine.Prefab("enemies1") };
		foreach (GameObject o in enemies)
		{
			Enemy(o, "enemy").enabled = false;
		}
		GameObject leftPos = Obj("leftPos", true, -40);
		GameObject rightPos = Obj("rightPos", true, 40);
		GameObject leftPosTarget = Obj("leftPosTarget", true, -6);
		GameObject rightPosTarget = Obj("rightPosTarget", true, 6);
		GameObject[] environments = Objs("environments", 6);
		UILabel timer = Add<UILabel>("timer");

		// Story mode: the level flow and its three bosses, which wait hidden in the scene.
		LevelsScript levels = game.storyMode.GetComponent<LevelsScript>();
		levels.enemies = enemies;
		levels.leftPos = leftPos;
		levels.rightPos = rightPos;
		levels.leftPosTarget = leftPosTarget;
		levels.rightPosTarget = rightPosTarget;
		levels.environments = environments;
		levels.players = game.players;
		levels.levelDisplay = Add<UILabel>("levelDisplay");
		levels.timer = timer;
		// This is the UILabel added to game.enemyTargetLabel above, so both scripts reach one
		// label.
		levels.enemyTargetLabel = game.enemyTargetLabel.GetComponent<UILabel>();
		levels.enemyCountLabel = Add<UILabel>("enemyCountLabel");
		levels.boss = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// The bosses of levels 9 and 29 come from the left, that of level 19 from the right.
			GameObject from = i == 1 ? rightPos : leftPos;
			// boss0 and boss2 start at x -40, boss1 at 40, each aimed at the stopping point on its
			// own side (-6 or 6).
			levels.boss[i] = Obj("boss" + i, false, from.transform.position.x);
			Enemy(levels.boss[i], "Boss").target = i == 1 ? rightPosTarget : leftPosTarget;
		}

		// Survival and time modes: two enemies wait on each side, and one at a time is sent in.
		GameObject levelTarget = Obj("levelTarget");
		GameObject waitingObj = Obj("waitingObj");
		// The waiting slots sit between spawn and stop: -20 and -28 on the left, 20 and 28 on the
		// right.
		GameObject[] waiting = { Obj("lw1", true, -20), Obj("lw2", true, -28), Obj("rw1", true, 20), Obj("rw2", true, 28) };
		UILabel kills = Add<UILabel>("enemyKillSurviveLabel");
		foreach (GameObject mode in new[] { game.survivalMode, game.timeMode })
		{
			EnemiesInstantScript waves = mode.GetComponent<EnemiesInstantScript>();
			waves.enemy_prefab = enemies;
			waves.leftPos = leftPos;
			waves.rightPos = rightPos;
			waves.levelTarget = levelTarget;
			waves.leftTarget = leftPosTarget;
			waves.rightTarget = rightPosTarget;
			waves.waitingObj = waitingObj;
			waves.lw1 = waiting[0];
			waves.lw2 = waiting[1];
			waves.rw1 = waiting[2];
			waves.rw2 = waiting[3];
			waves.timer = timer;
			waves.enemyKillSurviveLabel = kills;
			waves.environments = environments;
		}
		// Set after the loop, so only time mode gets 60; survival's time is left as it is.
		game.timeMode.GetComponent<EnemiesInstantScript>().time = 60;

		Add<PositionTriggerCheck>("PositionTriggerCheck");
	}

	/// <summary>
	/// A fighter, hidden until IngameScript picks it: controls, health bars and outfit.
	/// </summary>
	static GameObject Fighter(string name)
	{
		// Moves builds a new controller on each call, so every fighter has its own, while all
		// enemies share enemyMoves.
		GameObject fighter = Obj(name, false);
		fighter.tag = "Player";
		fighter.AddComponent<Collider>();
		Animate(fighter, Moves());
		// The prefix keeps part names apart across the three fighters, such as "Player2
		// handPosLeft" or, through Arrays, "Player2 headband0".
		string owner = name + " ";

		Swipe_Controller controls = fighter.AddComponent<Swipe_Controller>();
		controls.Is_Swipe = controls.Is_CanSwipe = true;
		controls.InputDelay = 0.2f;
		controls.particles = Engine.Prefab(owner + "particles");
		controls.handPosRight = Obj(owner + "handPosRight", true, 2);
		controls.handPosLeft = Obj(owner + "handPosLeft", true, -2);
		// Parts fills only fields still null, so it runs after particles and the hand positions
		// are set and leaves them as they are.
		Parts(controls, owner);

		Parts(fighter.AddComponent<PlayerHealthScript>(), owner);

		GamePlayScript outfit = fighter.AddComponent<GamePlayScript>();
		Arrays(outfit, owner, 5, "headband", "shoe", "glove", "shirt", "pants");
		outfit.tattoo = Obj(owner + "tattoo");
		outfit.tattoo.AddComponent<Renderer>();
		// These names carry no owner prefix; materials are not scene objects, so Host's name
		// lookup never meets them.
		outfit.tattooimages = Materials("tattooimages", 5);

		fighter.AddComponent<HealthScript>();
		fighter.AddComponent<TrailScript>();
		return fighter;
	}
}
