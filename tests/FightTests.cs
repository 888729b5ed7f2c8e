/*
 * Tests play story matches: Story sets the story prefs and loads LoadingScene, Arrive waits for a
 * foe to reach the player, and Beat punches it until it dies. Results are then read back from
 * PlayerPrefs through Pref, and from the log lines that Run returns. Some tests call LevelsScript
 * and EnemyLeftTowardsPlayer methods, or set their fields, directly to reach a state without
 * playing up to it. Foe is looked up afresh on each call, so after a death it finds the next
 * enemy.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Story fights: level flow, enemies, bosses, player health and the contact hooks.
/// </summary>
public class FightTests
{
	/// <summary>
	/// A story match on the level, its story already seen, a second in: the level flow has begun.
	/// </summary>
	static Play Story(int level, params string[] prefs)
	{
		// The extra commands run first, so a test's prefs are in place before the scene loads.
		Play play = new Play(prefs);
		play.Run("set mode 1", "set levelNo " + level, "set steveStory 1", "load LoadingScene", "wait 1.1");
		return play;
	}

	/// <summary>
	/// The enemy or boss that is in the fight and alive.
	/// </summary>
	static EnemyLeftTowardsPlayer Foe()
	{
		// With several live foes, the first in engine order wins; null when none is left.
		return Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<EnemyLeftTowardsPlayer>())
			.FirstOrDefault(e => e != null && e.enabled && !e.checkDeath);
	}

	static EnemyLeftTowardsPlayer Arrive(Play play)
	{
		// Polls in 0.1 s steps for at most 100 steps (10 s); after that it returns whatever Foe
		// gives, which may be null or a foe still walking.
		for (int i = 0; i < 100 && (Foe() == null || !Foe().checkReached); i++)
		{
			play.Run("wait 0.1");
		}
		return Foe();
	}

	/// <summary>
	/// Taps on the foe's side, a punch every 0.4 s, until it dies; the health after each hit.
	/// </summary>
	static List<float> Beat(Play play, EnemyLeftTowardsPlayer foe)
	{
		List<float> health = new List<float>();
		for (int i = 0; i < 60 && foe.enemyHealth > 0; i++)
		{
			// x > 0 taps the right half of the 1280-wide screen, otherwise the left.
			play.Run("tap " + (foe.transform.position.x > 0 ? 900 : 300) + " 360", "wait 0.33");
			// Only changed values are kept, so a round whose punch misses adds nothing.
			if (health.Count == 0 || health[health.Count - 1] != foe.enemyHealth)
			{
				health.Add(foe.enemyHealth);
			}
		}
		return health;
	}

	static int Count(string output, string text)
	{
		// Counts lines, not occurrences, so each ResultScene line counts once.
		return output.Split('\n').Count(line => line.Contains(text));
	}

	[Fact]
	public void StoryLevelSendsEnemiesUntilItsTargetThenSavesTheWin()
	{
		// Without steveStory the story panel shows, so OkStory is clicked to close it.
		Play play = new Play("set mode 1", "set levelNo 0", "set totalScore 500", "load LoadingScene", "click IngameScript OkStory", "wait 1");
		Assert.Equal("/2", Part<UILabel>("enemyTargetLabel").text);
		EnemyLeftTowardsPlayer foe = Foe();
		Assert.True(foe.transform.position.x > 30 && foe.GetComponent<Animator>().stateName == "Walk");
		Arrive(play);
		Assert.Equal("Idle", foe.GetComponent<Animator>().stateName);
		Assert.InRange(foe.transform.position.x, 6, 8);

		// Six punches of 17 take 100 down to -2.
		Assert.Equal(new float[] { 83, 66, 49, 32, 15, -2 }, Beat(play, foe));
		Assert.Equal("Death", foe.GetComponent<Animator>().stateName);
		play.Run("wait 0.1");
		Assert.Equal("1", Part<UILabel>("enemyCountLabel").text);
		play.Run("wait 1.5");
		// Once destroyed, the dead foe compares equal to null.
		Assert.True(foe.gameObject == null && Foe() != null && Foe() != foe);

		string output = play.Run();
		foe = Arrive(play);
		// C# evaluates left to right, so the beating ends before the two-second wait; the count
		// only joins the text and holds no ResultScene.
		output += Beat(play, foe).Count + play.Run("wait 2");
		Assert.Equal(1, Count(output, "ResultScene"));
		// levelScore 400 is added to the 500 set at the start, giving 900.
		Assert.True(Pref("result") == 1 && Pref("levelScore") == 400 && Pref("totalScore") == 900 && Pref("highLevel") == 1 && Pref("enemyKill") == 2);
		Assert.Equal(PlayerHealthScript.playerHealth_ref.playerHealth, PlayerPrefs.GetFloat("playerStars"));
	}

	[Fact]
	public void WinRaisesHighLevelOnlyFromTheFurthestLevel()
	{
		Play play = Story(0, "set highLevel 1");
		// Setting resultCheck directly skips the fighting; a zero wait lets the level script act
		// on it.
		LevelsScript.myScript.resultCheck = true;
		play.Run("wait 0");
		Assert.True(Pref("result") == 1 && Pref("highLevel") == 1);
		// Level 0 left highLevel at 1, while level 1, equal to highLevel, raises it to 2.
		play = Story(1, "set highLevel 1");
		LevelsScript.myScript.resultCheck = true;
		play.Run("wait 0");
		Assert.Equal(2, Pref("highLevel"));
	}

	[Fact]
	public void TargetLabelMatchesTheKillsThatEndEachLevelOrBringItsBoss()
	{
		Story(0);
		LevelsScript levels = LevelsScript.myScript;
		int[] bossLevels = { 9, 19, 29 };
		for (int level = 0; level < 30; level++)
		{
			// Target reads levelNo again without a reload, so one scene serves all 30 levels.
			PlayerPrefs.SetInt("levelNo", level);
			levels.Target();
			int target = int.Parse(levels.enemyTargetLabel.text.Substring(1));
			levels.resultCheck = levels.bossCheck = false;
			// One kill short, nothing may end and create stays on. At the target, creation stops
			// and the result follows, or on levels 9, 19 and 29 boss 0, 1 or 2 comes in.
			levels.enemyCount = target - 1;
			levels.Result();
			Assert.False(levels.resultCheck || levels.bossCheck, "level " + level);
			Assert.True(levels.create);
			levels.enemyCount = target;
			levels.Result();
			Assert.False(levels.create);
			int boss = System.Array.IndexOf(bossLevels, level);
			Assert.True(boss < 0 ? levels.resultCheck : levels.bossCheck && levels.bossChar == levels.boss[boss] && levels.boss[boss].activeSelf, "level " + level);
		}
	}

	[Fact]
	public void BossComesAfterTheLevelsKillsAndItsDeathEndsTheLevel()
	{
		Play play = Story(9);
		// Eight kills are already counted, so the one foe beaten below is the last before the
		// boss.
		LevelsScript.myScript.enemyCount = 8;
		Beat(play, Arrive(play));
		play.Run("wait 1.6");
		Assert.True(Shown("boss0") && LevelsScript.myScript.leftCheck);
		Assert.Equal("Walk", State("boss0"));
		Assert.True(Get("boss0").transform.position.x < -20);
		EnemyLeftTowardsPlayer boss = Arrive(play);
		Assert.Equal("boss0", boss.name);
		Beat(play, boss);
		string output = play.Run("wait 1.6");
		Assert.Equal(1, Count(output, "ResultScene"));
		// totalScore equals levelScore since no score was set before.
		Assert.True(Pref("result") == 1 && Pref("enemyKill") == 10 && Pref("levelScore") == 2000 && Pref("totalScore") == 2000);
	}

	[Fact]
	public void TapAwayFromTheEnemyDoesNotHurtIt()
	{
		Play play = Story(1);
		EnemyLeftTowardsPlayer foe = Arrive(play);
		Assert.Equal(foe.transform.position.x > 0, LevelsScript.myScript.rightCheck);
		play.Run("tap " + (foe.transform.position.x > 0 ? 300 : 900) + " 360", "wait 0.5");
		Assert.Equal(100, foe.enemyHealth);
	}

	[Fact]
	public void IdleEnemyAttacksAndALandedPunchCancelsThePendingAttack()
	{
		// Stamina level 4 makes each enemy hit cost 10: 100 - (70 + 5 * 4).
		Play play = Story(0, "set upgradeStamina1 4");
		EnemyLeftTowardsPlayer foe = Arrive(play);
		PlayerHealthScript health = PlayerHealthScript.playerHealth_ref;
		for (int i = 0; i < 90 && health.playerHealth == 100; i++)
		{
			play.Run("wait 0");
		}
		Assert.Equal(90, health.playerHealth);
		Assert.Contains(foe.GetComponent<Animator>().stateName, new[] { "Enemy_Punch_R", "Enemy_Punch_L", "EnemyKick" });
		Assert.Equal("react", State("Player1"));
		// Right after the hit the red bar is still near full; 1.6 s later it sits near 0.9, with
		// the health sprite at 90 / 100.
		Assert.True(health.healthRedbar.fillAmount > 0.95f);
		play.Run("wait 1.6", "tap 900 360");
		Assert.Equal(83, foe.enemyHealth);
		Assert.InRange(health.healthRedbar.fillAmount, 0.89f, 0.901f);
		Assert.Equal(0.9f, health.healthSprite.fillAmount);
		play.Run("wait 0.6");
		Assert.Equal(90, health.playerHealth);
	}

	[Fact]
	public void EnemyHitsHarderTheLowerTheStaminaLevel()
	{
		Play play = Story(0);
		EnemyLeftTowardsPlayer foe = Arrive(play);
		PlayerHealthScript health = PlayerHealthScript.playerHealth_ref;
		for (int level = 0; level <= 5; level++)
		{
			PlayerPrefs.SetInt("upgradeStamina1", level);
			health.playerHealth = 100;
			foe.UpgradeStamina();
			// Level 0 leaves 70 (a 30 hit) and level 5 leaves 95 (a 5 hit).
			Assert.Equal(70 + 5 * level, health.playerHealth);
		}
	}

	[Fact]
	public void PlayerDiesAtZeroAndTheStoryLevelFailsWithFiftyAKill()
	{
		Play play = Story(0, "set totalScore 100");
		Beat(play, Arrive(play));
		PlayerHealthScript health = PlayerHealthScript.playerHealth_ref;
		string output = "";
		for (int i = 0; i < 600 && health.playerHealth > 0; i++)
		{
			float before = health.playerHealth;
			output += play.Run("wait 0");
			// Only frames without a hit are checked for fill = health / 100.
			if (before == health.playerHealth)
			{
				Assert.Equal(health.playerHealth / 100, health.healthSprite.fillAmount);
			}
		}
		play.Run("wait 0");
		Assert.Equal("death", State("Player1"));
		// One kill at 50 gives levelScore 50, added to the 100 set at the start: 150.
		Assert.True(Pref("result") == 0 && Pref("levelScore") == 50 && Pref("totalScore") == 150);
		output += play.Run("wait 1.8");
		Assert.Equal(0, Count(output, "ResultScene"));
		// No ResultScene within 1.8 s of the death, but one by 5.1 s.
		output += play.Run("wait 0.3", "wait 3");
		Assert.Equal(1, Count(output, "ResultScene"));
	}

	[Fact]
	public void ContactHooksLogTheirLines()
	{
		Play play = Story(0);
		string enemy = Arrive(play).name;
		Assert.Equal("enemy\n", play.Run("trigger Player1 " + enemy));
		Assert.Equal("hii\n", play.Run("click Player1 Test"));
		Assert.Equal("", play.Run("trigger PositionTriggerCheck " + enemy));
	}
}
