/*
 * Each test builds a Play from text commands (load a scene, wait seconds, tap, swipe or touch at
 * screen points) and then checks active objects, script fields, a state name through State, or the
 * log lines Run returns. The tutorial tests step the Tutorial scene through its gestures; the
 * others load Extras for the zombie spawner and the swipe reader.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The tutorial, the zombie spawner and the eight-way swipe reader.
/// </summary>
public class ExtrasTests
{
	/// <summary>
	/// Exact array equality in the tests means just one hint is showing; the prefix also matches
	/// tutorial_ui10 and tutorial_ui11.
	/// </summary>
	static string[] Hints()
	{
		return Engine.Objects.Where(o => o.activeSelf && o.name.StartsWith("tutorial_ui")).Select(o => o.name).ToArray();
	}

	[Fact]
	public void TutorialTakesEachGestureInTurnAndShowsTheNextHint()
	{
		Play play = new Play("load Tutorial", "wait 1.5");
		Assert.Equal(new[] { "tutorial_ui0" }, Hints());
		// A swipe before the first hint's tap is out of turn, so the fighter stays Idle.
		play.Run("swipe 500 360 800 360");
		Assert.Equal("Idle", State("Swipe_Controller1"));
		string[] steps =
		{
			"tap 900 360", "punch", "swipe 500 360 800 360", "kickRight", "swipe 900 300 900 500", "hook",
			"swipe 900 500 900 300", "hitstomach", "swipe 700 300 900 500", "kickRight", "swipe 700 500 900 300", "downkick",
			"tap 300 360", "punchl", "swipe 800 360 500 360", "kickRight", "swipe 300 300 300 500", "hook",
			"swipe 300 500 300 300", "hitstomach", "swipe 500 300 300 500", "kickRight",
		};
		// i steps by two, so pair i/2 (0 to 10) brings hint i/2 + 1 after a second; the last pair,
		// at i = 20, shows tutorial_ui11.
		for (int i = 0; i < steps.Length; i += 2)
		{
			play.Run(steps[i]);
			Assert.Equal(steps[i + 1], State("Swipe_Controller1"));
			play.Run("wait 1");
			Assert.Equal(new[] { "tutorial_ui" + (i / 2 + 1) }, Hints());
		}
		// A gesture after the last hint still plays its move but advances no hint.
		play.Run("swipe 500 500 300 300");
		Assert.Equal("downkick", State("Swipe_Controller1"));
		play.Run("wait 1.5");
		Assert.Equal(new[] { "tutorial_ui11" }, Hints());
		Assert.Equal(11, Part<Swipe_Controller1>("Swipe_Controller1").tut_textCount);
	}

	[Fact]
	public void TutorialIgnoresGesturesOutOfTurn()
	{
		Play play = new Play("load Tutorial", "tap 900 360", "wait 1", "swipe 500 360 800 360", "wait 1");
		Assert.Equal(2, Part<Swipe_Controller1>("Swipe_Controller1").tut_textCount);
		// None of these, including a 0.1 s touch without movement, is the gesture the third hint
		// asks for.
		foreach (string gesture in new[] { "tap 900 360", "tap 300 360", "swipe 300 300 300 500", "swipe 900 500 900 300", "swipe 500 500 300 300", "touch 900 360 900 360 0.1" })
		{
			play.Run(gesture);
			Assert.Equal("Idle", State("Swipe_Controller1"));
			Assert.Equal(2, Part<Swipe_Controller1>("Swipe_Controller1").tut_textCount);
		}
		play.Run("touch 900 200 900 500 0.3");
		Assert.Equal("hook", State("Swipe_Controller1"));
		// The hook advances the count to 3; the following 0.3 s drag of about 64 px plays no move.
		play.Run("wait 1", "touch 900 360 950 400 0.3");
		Assert.Equal("Idle", State("Swipe_Controller1"));
		Assert.Equal(3, Part<Swipe_Controller1>("Swipe_Controller1").tut_textCount);
	}

	[Fact]
	public void ZombiesComeOneASecondAtTheSpawnPointsUpToTheCount()
	{
		// Seeded once before all three runs, so later runs draw further along one sequence and the
		// sets below repeat on every test run.
		Random.InitState(7);
		HashSet<string> kinds = new HashSet<string>();
		HashSet<float> points = new HashSet<float>();
		for (int run = 0; run < 3; run++)
		{
			Play play = new Play("load Extras", "wait 1.9");
			Assert.Empty(Zombies());
			play.Run("wait 0.2");
			Assert.Single(Zombies());
			play.Run("wait 1");
			Assert.Equal(2, Zombies().Length);
			// Twelve more seconds would allow more than ten, yet the count stops at ten.
			play.Run("wait 12");
			Assert.Equal(10, Zombies().Length);
			Assert.Equal(0, Part<EnemyInstantZomScript>("EnemyInstantZomScript").enemys);
			foreach (GameObject zombie in Zombies())
			{
				// Single fails unless exactly one zomPos point shares the zombie's x, tying each
				// zombie to its spawn point.
				GameObject point = Engine.Objects.Single(o => o.name.StartsWith("zomPos") && o.transform.position.x == zombie.transform.position.x);
				Assert.Equal(point.transform.rotation, zombie.transform.rotation);
				kinds.Add(zombie.name);
				points.Add(point.transform.position.x);
			}
		}
		Assert.Equal(2, kinds.Count);
		Assert.Equal(3, points.Count);
	}

	static GameObject[] Zombies()
	{
		// Instantiate names each copy name + "(Clone)".
		return Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
	}

	[Fact]
	public void SwipeReaderNamesTheDirectionOfALongDragAndLogsATap()
	{
		Play play = new Play("load Extras");
		// A 50 px drag is too short: nothing is logged and the direction stays None.
		Assert.Equal("", play.Run("swipe 300 300 350 300"));
		Assert.Equal(Swipes1.None, SwipeControl.direction);
		Assert.Equal("Up\n", play.Run("swipe 300 300 300 600"));
		Assert.Equal(Swipes1.Up, SwipeControl.direction);
		Assert.Equal("bottom left\n", play.Run("swipe 600 600 300 300"));
		Assert.Equal("tap\n", play.Run("tap 500 500"));
	}

	[Fact]
	public void SwipeReaderSplitsTheCircleIntoEightSectors()
	{
		Play play = new Play("load Extras");
		string[] expected = { "Right", "top right", "Up", "top left", "Left", "bottom left", "Down", "bottom right" };
		for (int i = 0; i < 8; i++)
		{
			double angle = i * System.Math.PI / 4 + 0.3;
			// Drags of 200 px from the centre at 45° steps plus 0.3 rad; for i = 0 the end is 640
			// + 191 = 831 and 360 + 59 = 419.
			string swipe = string.Format("swipe 640 360 {0:0} {1:0}", 640 + 200 * System.Math.Cos(angle), 360 + 200 * System.Math.Sin(angle));
			Assert.Equal(expected[i] + "\n", play.Run(swipe));
		}
	}
}
