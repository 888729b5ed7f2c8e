/*
 * Drives the fight scene through Play: each test writes PlayerPrefs, loads LoadingScene, then
 * sends click, tap, swipe, touch and wait commands. It checks active objects, animator states,
 * prefs and Time.timeScale. Shown, Part, State and Pref read the engine's global state, so each
 * assertion sees whatever the last command left.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The match: set-up, stories, outfit, controls and touch particles.
/// </summary>
public class MatchTests
{
	/// <summary>
	/// Prefs are written before the load so the scene's start-up code can read them.
	/// </summary>
	static Play Match(params string[] prefs)
	{
		return Open("LoadingScene", prefs);
	}

	[Fact]
	public void StoryMatchShowsSteveStoryStopsTimeThenStartsTheLevel()
	{
		// With steveStory unset, level 0 opens the first story panel and freezes time until the
		// panel is dismissed.
		Play play = Match("set mode 1", "set levelNo 0");
		Assert.True(Shown("story_bg") && Shown("playerStories0") && !Shown("playerStories1") && !Shown("playerUi0"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { true, false, false }, new[] { Shown("Player1"), Shown("Player2"), Shown("Player3") });
		// With no stamina upgrade the fill is 0.2. The other tests expect 0.4 at upgrade level 1
		// and 0.6 at level 2, a step of 0.2 per level.
		Assert.Equal(0.2f, Part<UISprite>("staminaBar").fillAmount);
		play.Run("click IngameScript OkStory");
		Assert.True(Time.timeScale == 1 && Shown("playerPics0") && Shown("playerUi0") && Shown("playerUi1") && !Shown("story_bg"));
		// The level script stays off right after the story closes and is on by 1.2 s, so the level
		// starts after a delay.
		Assert.False(Part<LevelsScript>("storyMode").enabled);
		play.Run("wait 1.2");
		Assert.True(Part<LevelsScript>("storyMode").enabled);
	}

	[Fact]
	public void StoryChainShowsMikesStoryWithHisFighterAndStaminaBar()
	{
		// With the first two stories marked seen, level 3 opens the third story with Player3 and
		// stores 2 under mikeStory.
		Match("set mode 1", "set levelNo 3", "set steveStory 1", "set nancyStory 1", "set upgradeStamina3 2");
		Assert.True(Shown("playerStories2") && !Shown("playerStories1") && Shown("Player3") && !Shown("Player1"));
		Assert.Equal(2, Pref("mikeStory"));
		Assert.Equal(0.6f, Part<UISprite>("staminaBar").fillAmount);
	}

	[Fact]
	public void StoryChainChecksOnlyTheFirstUnseenStory()
	{
		// steveStory is unset here, yet level 2 shows no story panel, runs at normal speed and
		// leaves nancyStory at 0.
		Match("set mode 1", "set levelNo 2");
		Assert.True(!Shown("story_bg") && Time.timeScale == 1 && Shown("Player2") && Shown("playerPics1"));
		Assert.Equal(0, Pref("nancyStory"));
	}

	[Fact]
	public void StaminaBarShowsTheUpgradeLevelWhateverItsSceneFill()
	{
		Match("set mode 1", "set levelNo 1", "set upgradeStamina1 1");
		Assert.Equal(0.4f, Part<UISprite>("staminaBar").fillAmount);
	}

	[Fact]
	public void PauseSoundHomeAndRetry()
	{
		// steveStory 1 skips the story, so the fight starts at once.
		Play play = Match("set mode 1", "set levelNo 0", "set steveStory 1");
		play.Run("click IngameScript Pause");
		Assert.True(Time.timeScale == 0 && !Part<Swipe_Controller>("Player1").enabled && Shown("pause_obj") && !Shown("playerUi0"));
		// A tap while paused leaves the fighter idle because its swipe controller is off.
		play.Run("tap 900 360");
		Assert.Equal("Idle", State("Player1"));
		play.Run("click IngameScript Resume");
		Assert.True(Time.timeScale == 1 && Part<Swipe_Controller>("Player1").enabled && !Shown("pause_obj") && Shown("playerUi0"));

		// SoundOn turns music off by writing 0 and swapping the icons. SoundOff writes 1.
		play.Run("click IngameScript SoundOn");
		Assert.True(Pref("music") == 0 && Shown("Soundoff") && !Shown("soundOn"));
		play.Run("click IngameScript SoundOff");
		Assert.True(Pref("music") == 1 && Shown("soundOn") && !Shown("Soundoff"));

		Assert.Contains("load LoadingScene", play.Run("click IngameScript Retry"));
		Assert.Contains("load MainMenu", play.Run("click IngameScript Home"));
		Assert.Equal(0, Pref("menuState"));
		Assert.True(Shown("menuComponents"));
	}

	[Fact]
	public void SurvivalAndTimeModesShowTheirPanelAndHideTheTarget()
	{
		Match("set mode 2", "set levelNo 0");
		Assert.True(Shown("survivalMode") && !Shown("storyMode") && !Shown("timeMode"));
		// Survival mode turns off the kill-target label.
		Assert.False(Part<UILabel>("enemyTargetLabel").enabled);
		Match("set mode 3", "set levelNo 0");
		Assert.True(Shown("timeMode") && !Shown("survivalMode"));
	}

	[Fact]
	public void FightersWearTheSavedOutfit()
	{
		// tattooNo picks Player1's pants object: a value of 1 shows pants1.
		Match("set mode 1", "set levelNo 0", "set headbandNo 2", "set tattooNo 1");
		Assert.True(Shown("Player1 headband2") && !Shown("Player1 headband0") && Shown("Player1 pants1") && !Shown("Player1 pants0"));
		Match("set mode 1", "set levelNo 3", "set shirtNoBoy 1", "set tattooNoBoy 2");
		Assert.True(Shown("Player3 shirt1") && !Shown("Player3 shirt0"));
		// For Player3, tattooNoBoy swaps the material instead: a value of 2 gives tattooimages2.
		Assert.Equal("tattooimages2", Part<Renderer>("Player3 tattoo").material.name);
	}

	[Fact]
	public void TapsAndSwipesPlayTheMoves()
	{
		Play play = Match("set mode 1", "set levelNo 0", "set steveStory 1");
		play.Run("tap 900 360");
		// A right-half tap punches facing rot 90. The first look line carries position, rotation
		// and animator state.
		Assert.Equal("Player1: x 0, rot 90, animator punch\n", play.Run("look Player1").Split('\n')[0] + "\n");
		play.Run("wait 0.6");
		Assert.Equal("Idle", State("Player1"));
		// A second tap after the first move has ended plays punchl.
		play.Run("tap 900 360");
		Assert.Equal("punchl", State("Player1"));
		play.Run("tap 300 360");
		Assert.Contains("Player1: x 0, rot 243", play.Run("look Player1"));
		// The swipes run back to back with no wait, so each one must replace the current move.
		// Rising y gives hook, rising x gives kickRight, falling y gives hitstomach, and rising x
		// with falling y gives downkick.
		string[] moves = { "swipe 900 300 900 500", "hook", "swipe 300 360 700 360", "kickRight", "swipe 900 500 900 300", "hitstomach",
			"swipe 500 500 800 200", "downkick" };
		for (int i = 0; i < moves.Length; i += 2)
		{
			play.Run(moves[i]);
			Assert.Equal(moves[i + 1], State("Player1"));
		}
		// A touch command gives start, end and duration. A still 0.1 s touch counts as a tap.
		play.Run("wait 0.5", "touch 900 360 900 360 0.1");
		Assert.StartsWith("punch", State("Player1"));
		play.Run("wait 0.5", "touch 900 200 900 500 0.3");
		Assert.Equal("hook", State("Player1"));
		// The effect event places the particle clone at x 2.
		play.Run("click Player1 RightEffectTrue");
		Assert.Equal(2, Get("Player1 particles(Clone)").transform.position.x);
	}

	[Fact]
	public void TouchCountsAsATapOnlyWithinAboutASixthOfASecond()
	{
		Play play = Match("set mode 1", "set levelNo 0", "set steveStory 1");
		// A still touch of 0.2 s is too long to count as a tap, so nothing plays, while 0.1 s is
		// short enough.
		play.Run("touch 900 360 900 360 0.2");
		Assert.Equal("Idle", State("Player1"));
		play.Run("touch 300 360 300 360 0.1");
		Assert.Equal("punch", State("Player1"));
		Assert.Contains("rot 243", play.Run("look Player1"));
		// A 0.3 s touch that moves only 50 by 40 counts as neither a tap nor a swipe.
		play.Run("wait 0.6", "touch 900 360 950 400 0.3");
		Assert.Equal("Idle", State("Player1"));
		// A swipe is still read when the touch lasts only 0.1 s.
		play.Run("touch 900 200 900 500 0.1");
		Assert.Equal("hook", State("Player1"));
	}

	[Fact]
	public void MouseSwipeSectorsReadCornersAndLeftHalf()
	{
		Play play = Match("set mode 1", "set levelNo 0", "set steveStory 1");
		// On the left half, rising y gives hook. Rising x and y gives kickRight and the reverse
		// diagonal gives downkick. Right-to-left also gives kickRight, and falling y gives
		// hitstomach.
		string[] moves = { "swipe 300 300 300 500", "hook", "swipe 600 300 800 500", "kickRight", "swipe 800 500 600 300", "downkick",
			"swipe 700 360 300 360", "kickRight", "swipe 300 500 300 300", "hitstomach" };
		for (int i = 0; i < moves.Length; i += 2)
		{
			play.Run(moves[i]);
			Assert.Equal(moves[i + 1], State("Player1"));
			// The wait lets each move end, so every swipe starts from idle.
			play.Run("wait 0.6");
		}
	}

	[Fact]
	public void MousePressShowsTheTouchParticlesAndReleaseHidesThem()
	{
		Play play = Match("set mode 1", "set levelNo 0");
		// Calling Engine directly gives a press with no release, so the particle state can be
		// checked mid-press.
		Engine.Press(500, 500);
		Engine.Frame();
		Assert.True(Shown("partilcel"));
		Assert.Equal(1, Part<ParticleSystem>("partilcel").particleCount);
		// The count rises to 2 because the tap's own press emits again before the release hides
		// the object.
		play.Run("tap 500 500");
		Assert.False(Shown("partilcel"));
		Assert.Equal(2, Part<ParticleSystem>("partilcel").particleCount);
	}
}
