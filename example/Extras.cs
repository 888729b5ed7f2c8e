using UnityEngine;
using static Build;

/// <summary>
/// The host's own scenes for the scripts that no scene of the game names: "Tutorial" (the tutorial
/// fighter and its hints) and "Extras" (the zombie spawner and the eight-way swipe reader).
/// </summary>
static class Extras
{
	public static void Tutorial()
	{
		GameObject fighter = Obj("Swipe_Controller1");
		Animate(fighter, Match.Moves());
		Swipe_Controller1 tutorial = fighter.AddComponent<Swipe_Controller1>();
		tutorial.Is_Swipe = tutorial.Is_CanSwipe = true;
		tutorial.InputDelay = 0.2f;
		tutorial.particles = Engine.Prefab("particles");
		tutorial.handPosRight = Obj("handPosRight", true, 2);
		tutorial.handPosLeft = Obj("handPosLeft", true, -2);
		Parts(tutorial);
		tutorial.tutorial_ui = Objs("tutorial_ui", 12, false);
	}

	public static void Build()
	{
		EnemyInstantZomScript zombies = Add<EnemyInstantZomScript>("EnemyInstantZomScript");
		zombies.Enemy = Prefabs("Enemy", 2);
		zombies.zomPos = Objs("zomPos", 3);
		for (int i = 0; i < 3; i++)
		{
			zombies.zomPos[i].transform.position = new Vector3(10 * i - 10, 0, 5);
			zombies.zomPos[i].transform.rotation = Quaternion.Euler(0, 120 * i, 0);
		}
		Add<SwipeControl>("SwipeControl");
	}
}
