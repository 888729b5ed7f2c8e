/*
 * Plays survival and time rounds through Play commands, then opens ResultScene with given prefs to
 * check the results panels, stars, unlocks and buttons. Enemies gathers the enemy components of
 * active objects tagged enemy. Tap alternates screen halves to punch both ways. Some tests call
 * Fight_go or set the timer field directly to reach states faster than play would.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Survival and time modes, and the results screen.
/// </summary>
public class ModesTests
{
	static EnemyLeftTowardsPlayer[] Enemies()
	{
		// Only active objects count, so the array shows how many enemies are in play.
		return Engine.Objects.Where(o => o.activeSelf && o.tag == "enemy").Select(o => o.GetComponent<EnemyLeftTowardsPlayer>()).ToArray();
	}

	/// <summary>
	/// Taps on alternate halves of the screen, 0.7 s apart.
	/// </summary>
	static string Tap(Play play, int i)
	{
		// Even i taps the right half at x 900 and odd i the left at x 300, each followed by a 0.63
		// s wait.
		return play.Run("tap " + (i % 2 == 0 ? 900 : 300) + " 360", "wait 0.63");
	}

	[Fact]
	public void SurvivalQueuesTwoEnemiesASideSendsOneAtATimeAndEndsWithThePlayer()
	{
		Play play = new Play("set mode 2", "set levelNo 0", "set totalScore 50", "load LoadingScene", "wait 0.6");
		Assert.False(Part<UILabel>("timer").enabled);
		EnemyLeftTowardsPlayer[] queue = Enemies();
		// Two enemies queue on each side, 37 to 40 units out. After 0.5 s they have moved inward,
		// but none is enabled yet.
		Assert.Equal(new[] { -1, -1, 1, 1 }, queue.Select(e => System.Math.Sign(e.transform.position.x)));
		Assert.All(queue, e => Assert.InRange(System.Math.Abs(e.transform.position.x), 37, 40));
		play.Run("wait 0.5");
		Assert.All(queue, e => Assert.InRange(System.Math.Abs(e.transform.position.x), 28, 40));
		Assert.DoesNotContain(queue, e => e.enabled);
		play.Run("wait 0.6");
		// After a further 0.6 s exactly one is sent, walking from the side that leftEnemy names.
		EnemyLeftTowardsPlayer sent = Assert.Single(queue, e => e.enabled);
		Assert.Equal(sent.transform.position.x < 0, EnemiesInstantScript.enemyInstant_ref.leftEnemy);
		Assert.Equal("Walk", sent.GetComponent<Animator>().stateName);

		// Up to 30 alternating taps are made, stopping as soon as the sent enemy is dead.
		for (int i = 0; i < 30 && !sent.checkDeath; i++)
		{
			Tap(play, i);
		}
		// One more frame lets the kill register in the label and in enemyKill.
		play.Run("wait 0");
		Assert.True(Part<UILabel>("enemyKillSurviveLabel").text == "1" && Pref("enemyKill") == 1);
		play.Run("wait 1.6");
		EnemiesInstantScript waves = EnemiesInstantScript.enemyInstant_ref;
		for (int i = 0; i < 20; i++)
		{
			// Both front slots are emptied and Fight_go is called, 20 times over; each time both
			// slots must be refilled with a live enemy.
			waves.leftPosEnemy = waves.rightPosEnemy = null;
			waves.Fight_go();
			Assert.True(waves.leftPosEnemy != null && waves.rightPosEnemy != null, "an empty front slot takes a live enemy");
		}
		play.Run("wait 1.1");
		// After 1.1 s one live enemy is fighting and four are active, so the queue has been topped
		// up.
		Assert.Single(Enemies(), e => e.enabled && !e.checkDeath);
		Assert.Equal(4, Enemies().Length);

		string output = "";
		// Frames run until health reaches 0, up to 1500 of them. One more frame then records the
		// result.
		for (int i = 0; i < 1500 && PlayerHealthScript.playerHealth_ref.playerHealth > 0; i++)
		{
			output += play.Run("wait 0");
		}
		output += play.Run("wait 0");
		// One kill gives a survivalScore of 100, and the totalScore becomes 50 + 100 = 150.
		Assert.True(Pref("result") == 1 && Pref("survivalScore") == 100 && Pref("totalScore") == 150);
		output += play.Run("wait 1.8");
		// The result scene has not loaded 1.8 s after the end, while the death animation plays,
		// but it loads by 2.1 s.
		Assert.DoesNotContain("ResultScene", output);
		Assert.Equal("death", State("Player1"));
		Assert.Contains("load ResultScene", play.Run("wait 0.3"));
	}

	[Fact]
	public void TimeModeCountsAMinuteDownThenEndsInAWin()
	{
		Play play = new Play("set mode 3", "set levelNo 0", "load LoadingScene", "wait 0.6");
		Assert.True(Shown("timeMode") && Part<UILabel>("timer").enabled);
		// After the 0.6 s wait, the countdown reads 00:59.
		Assert.Equal("00:59", Part<UILabel>("timer").text);
		string output = "";
		// Taps continue until the scene changes, at most 120 times.
		for (int i = 0; i < 120 && Engine.Scene == "LoadingScene"; i++)
		{
			output += Tap(play, i);
		}
		// The result scene loads exactly once, between 60.5 and 61.5 s, as a win scoring 100 per
		// kill. The health left is saved as playerStars.
		Assert.Equal(1, output.Split('\n').Count(line => line.Contains("ResultScene")));
		Assert.InRange(Time.time, 60.5, 61.5);
		Assert.True(Pref("result") == 1 && Pref("enemyKill") > 0 && Pref("survivalScore") == Pref("enemyKill") * 100);
		Assert.Equal(PlayerHealthScript.playerHealth_ref.playerHealth, PlayerPrefs.GetFloat("playerStars"));
	}

	[Fact]
	public void TimerShowsMinutesAndSeconds()
	{
		Play play = new Play("set mode 3", "set levelNo 0", "load LoadingScene", "wait 0.6");
		EnemiesInstantScript clock = Part<EnemiesInstantScript>("timeMode");
		// Adding one frame's time makes the clock read 125 s after the next frame, shown as 2
		// minutes and 5 seconds: 02:05.
		clock.time = 125 + Engine.FrameTime;
		play.Run("wait 0");
		Assert.Equal("02:05", Part<UILabel>("timer").text);
		// A single-digit second count keeps its leading zero.
		clock.time = 9.5f;
		play.Run("wait 0");
		Assert.Equal("00:09", Part<UILabel>("timer").text);
	}

	[Fact]
	public void EachBlockOfFiveLevelsHasItsEnvironment()
	{
		foreach (int level in new[] { 4, 5, 12, 29 })
		{
			new Play("set mode 2", "set levelNo " + level, "load LoadingScene", "wait 0.6");
			// Integer division by 5 picks the environment: levels 4, 5, 12 and 29 give
			// environments0, 1, 2 and 5, and only that one is active.
			Assert.Equal(new[] { "environments" + level / 5 }, Engine.Objects.Where(o => o.activeSelf && o.name.StartsWith("environments")).Select(o => o.name));
		}
	}

	static Play Results(params string[] prefs)
	{
		return Open("ResultScene", prefs);
	}

	[Fact]
	public void ResultsShowAFailWithItsRewardCoinsAndKills()
	{
		// A fail shows levelScore as the reward, along with total coins and kills.
		Results("set result 0", "set mode 1", "set levelScore 150", "set totalScore 650", "set enemyKill 3");
		Assert.True(Shown("level_fail") && !Shown("level_complete"));
		Assert.Equal(new[] { "150", "650", "3" }, new[] { "rewardLabel", "totalCoinsLabel", "killedEnemyLabel" }.Select(l => Part<UILabel>(l).text));
	}

	[Fact]
	public void ResultsShowAWinWithStarsThenNancysUnlockThenTheRatePrompt()
	{
		// playerStars 45 gives two stars, saved as LStars1 because levelNo is 1.
		Play play = Results("set result 1", "set mode 1", "set levelNo 1", "set highLevel 2", "set playerStars 45.0");
		Assert.True(Shown("level_complete") && !Shown("level_fail") && Shown("star1") && Shown("star2") && !Shown("star3"));
		Assert.Equal(2, Pref("LStars1"));
		// At highLevel 2 a win sets nancy and shows its panel in place of the win panels.
		play.Run("wait 0.8");
		Assert.True(Pref("nancy") == 1 && Shown("nancyUnlock"));
		Assert.False(Shown("level_complete") || Shown("killed_obj") || Shown("reward_obj") || Shown("freeCoins"));
		// OkNancy hides the panel, and the rate prompt appears one frame later.
		play.Run("click ResultScript OkNancy");
		Assert.False(Shown("nancyUnlock") || Shown("rate_obj"));
		play.Run("wait 0.1");
		Assert.True(Shown("rate_obj"));
	}

	[Fact]
	public void ResultsUnlockMikeAtTheThirdLevelAndGoBackToTheWin()
	{
		// highLevel 3 sets mike. OkMike then returns to the win panels.
		Play play = Results("set result 1", "set highLevel 3", "set playerStars 80.0");
		play.Run("wait 0.9");
		Assert.True(Pref("mike") == 1 && Shown("mikeUnlock") && !Shown("nancyUnlock"));
		play.Run("click ResultScript OkMike");
		Assert.True(!Shown("mikeUnlock") && Shown("level_complete") && Shown("killed_obj") && Shown("freeCoins"));
	}

	[Fact]
	public void UnlocksComeOnlyOnceAndOnlyAtTheirLevel()
	{
		// No unlock is shown when nancy is already 1, at highLevel 4, or after a fail.
		Results("set result 1", "set highLevel 2", "set nancy 1").Run("wait 0.9");
		Assert.True(!Shown("nancyUnlock") && Shown("level_complete"));
		Results("set result 1", "set highLevel 4").Run("wait 0.9");
		Assert.True(!Shown("nancyUnlock") && !Shown("mikeUnlock") && Pref("mike") == 0);
		Results("set result 0", "set highLevel 2").Run("wait 0.9");
		Assert.Equal(0, Pref("nancy"));
	}

	[Fact]
	public void StarsFollowTheHealthLeft()
	{
		// Health of 25 and 30 gives one star, 60 gives two and 80 gives three; each count is saved
		// under LStars4.
		foreach ((string health, int stars) in new[] { ("25.0", 1), ("30.0", 1), ("60.0", 2), ("80.0", 3) })
		{
			Results("set result 1", "set levelNo 4", "set playerStars " + health);
			Assert.Equal(stars, new[] { "star1", "star2", "star3" }.Count(Shown));
			Assert.Equal(stars, Pref("LStars4"));
		}
	}

	[Fact]
	public void ResultsRewardInSurvivalIsTheSurvivalScoreAndAnOddResultShowsNoPanel()
	{
		// In survival the reward label shows survivalScore. Result 5 shows neither panel.
		Results("set result 5", "set mode 2", "set survivalScore 300");
		Assert.Equal("300", Part<UILabel>("rewardLabel").text);
		Assert.False(Shown("level_fail") || Shown("level_complete"));
	}

	[Fact]
	public void ResultsButtonsGiveCoinsAndLeadOn()
	{
		Play play = Results("set result 0", "set totalScore 100", "set collect 1");
		// Free500Coins adds 500, taking 100 to 600.
		play.Run("click ResultScript Free500Coins");
		Assert.Equal(600, Pref("totalScore"));
		// Next opens the menu on mode selection and clears menuState. Home opens the main buttons,
		// and Retry reloads the fight.
		Assert.Contains("load MainMenu", play.Run("click ResultScript Next"));
		Assert.True(Shown("selectMode") && !Shown("menuComponents") && Pref("menuState") == 0);
		play.Run("load ResultScene", "click ResultScript Home");
		Assert.True(Shown("menuComponents") && !Shown("selectMode"));
		play.Run("load ResultScene");
		Assert.Contains("load LoadingScene", play.Run("click ResultScript Retry"));
	}
}
