/*
 * Drives the main menu, its fighter shops, rewarded ads, Facebook calls and a promotion button
 * through Play commands. It checks which panels are active, the PlayerPrefs that buttons write,
 * animator states and the lines the host prints. Menu progress crosses scenes only through
 * PlayerPrefs. The ad tests therefore reload MainMenu between ads and read the saved counters.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The main menu: intro, screens, levels, carousel, fighter screen and shop, ads, Facebook and
/// cross-promotion.
/// </summary>
public class MenuTests
{
	[Fact]
	public void IntroFadesTheLogoInThenShowsTitleAndFighter()
	{
		Play play = new Play();
		// At start the logo sprite is fully filled but has alpha 0.
		Assert.Contains("Al: x 0, rot 0, fill 1 alpha 0\n", play.Run("look Al"));
		play.Run("wait 0.6");
		// By 0.6 s the title is showing and animating, while the fighter stays hidden until 1.6 s.
		Assert.True(Shown("title") && Part<Animator>("title").enabled);
		Assert.False(Shown("menuPlayer"));
		play.Run("wait 1");
		Assert.True(Shown("menuPlayer"));
		// The fade keeps setting alpha from the clock: alpha is expected to equal Time.time to two
		// decimals.
		Assert.Equal(Time.time, Part<UISprite>("Al").color.a, 2);
	}

	[Fact]
	public void MenuScreensFollowTheButtonsAndTheRequestedState()
	{
		// The leading look command only prints. The only panel active at first is the collect
		// screen.
		Play play = new Play("look");
		string[] panels = { "collectObj", "menuComponents", "selectMode", "levelSelection", "playerSelection", "store_obj" };
		Assert.Equal(new[] { "collectObj" }, System.Array.FindAll(panels, Shown));

		// Collect grants 500 coins, and both coin labels show the new total.
		play.Run("click MenuUiscript Collect");
		Assert.Equal(500, Pref("totalScore"));
		Assert.True(Shown("menuComponents") && !Shown("collectObj"));
		Assert.Contains("totalCoinsLabelMenu: x 0, rot 0, label \"500\"", play.Run("look Coins"));
		Assert.Equal("500", Part<UILabel>("totalCoinsLabelSelect").text);

		play.Run("click MenuUiscript SelectMode");
		Assert.True(Shown("selectMode") && !Shown("menuComponents"));
		Assert.All(new[] { "selectModeBtns0", "selectModeBtns1", "selectModeBtns2" }, b => Assert.Equal("SelectModeAnim", State(b)));
		// Going back replays the title and main button animations, which are checked after 0.5 s.
		play.Run("click MenuUiscript BacktoMainMenu", "wait 0.5");
		Assert.True(Shown("menuComponents") && !Shown("selectMode"));
		Assert.Equal("TitleAnim 0", State("title"));
		Assert.All(new[] { "mainmenubtns0", "mainmenubtns1", "mainmenubtns2" }, b => Assert.Equal("menuAnim", State(b)));

		// LStars3 2 makes level 3 show two of its three stars. StoryMode writes mode 1.
		play.Run("set LStars3 2", "click MenuUiscript StoryMode");
		Assert.Equal(1, Pref("mode"));
		Assert.True(Shown("levelSelection") && Shown("Level3 star1") && Shown("Level3 star2") && !Shown("Level3 star3"));
		// From level selection, this back button leaves the screen as it is.
		play.Run("click MenuUiscript BackPlayerUpgrade");
		Assert.True(Shown("levelSelection"));

		play.Run("click MenuUiscript SurvivalMode");
		// Survival and time modes go straight to the fighter screen, so going back returns to mode
		// selection.
		Assert.True(Pref("mode") == 2 && Shown("playerSelection") && !Shown("selectMode"));
		play.Run("click MenuUiscript BackPlayerUpgrade");
		Assert.True(Shown("selectMode") && !Shown("playerSelection"));
		play.Run("click MenuUiscript TimeMode");
		Assert.Equal(3, Pref("mode"));
		play.Run("click MenuUiscript Store");
		Assert.True(Shown("store_obj") && !Shown("playerSelection"));

		// menuState 2 opens mode selection on the next frame and is then reset to 0, so it takes
		// effect only once.
		play.Run("set menuState 2", "wait 0.1");
		Assert.True(Shown("selectMode") && !Shown("store_obj"));
		Assert.Equal(0, Pref("menuState"));

		// After Collect, reloading the menu opens the main buttons instead of the collect screen.
		play.Run("load MainMenu");
		Assert.True(Shown("menuComponents") && !Shown("collectObj"));
	}

	[Fact]
	public void HostSaysOneLineForAMistypeOrAMissingObjectAndGoesOn()
	{
		Play play = new Play();
		// A bad verb or object name prints one line, and the host keeps taking commands.
		Assert.Equal("unknown command: clik\n", play.Run("clik MenuUiscript Collect"));
		Assert.Equal("no object NoSuchObject\n", play.Run("click NoSuchObject Collect"));
		play.Run("click MenuUiscript Collect");
		Assert.Equal(500, Pref("totalScore"));
	}

	[Fact]
	public void UnlockedLevelSavesItsNumberAndOpensTheFighterScreen()
	{
		Play play = new Play("click MenuUiscript Collect", "click MenuUiscript StoryMode");
		// With highLevel unset, clicking level 1 leaves levelNo at 0 and opens no other screen.
		play.Run("click Level1 Level");
		Assert.True(Pref("levelNo") == 0 && Shown("levelSelection") && !Shown("playerSelection"));
		// After one frame, highLevel 2 unlocks levels 1 and 2, while level 3 keeps its lock.
		play.Run("set highLevel 2", "wait 0.1");
		Assert.False(Shown("Level1 lock_obj") || Shown("Level2 lock_obj"));
		Assert.True(Shown("Level3 lock_obj"));
		play.Run("click Level2 Level");
		Assert.True(Pref("levelNo") == 2 && !Shown("levelSelection") && Shown("playerSelection"));
	}

	[Fact]
	public void FighterScreenShowsTheLevelsFighterAndEnablesItsShop()
	{
		Play play = new Play("click MenuUiscript Collect", "set highLevel 2", "click MenuUiscript StoryMode", "click Level2 Level", "wait 0.1");
		// Level 2 shows players1 and enables only the Ladies shop script, with item tab 0
		// selected.
		Assert.Equal(new[] { false, true, false }, new[] { Shown("players0"), Shown("players1"), Shown("players2") });
		Assert.True(Part<MenuScript>("Ladies").enabled);
		Assert.False(Part<MenuScript>("Directional Light").enabled || Part<MenuScript>("Boy2").enabled);
		Assert.True(Pref("itemNo") == 0 && Shown("Ladies itemTitles0") && !Shown("Ladies itemTitles1") && Shown("Ladies itemsSelect0"));
	}

	[Fact]
	public void CarouselStepsWithinItsObjectsAndEasesToTheChosenOne()
	{
		// At the first object MoveRight leaves LevelSelected at 0. MoveLeft raises it, but not
		// past 2.
		Play play = new Play("click ObjectView MoveRight");
		Assert.Equal(0, Pref("LevelSelected"));
		play.Run("click ObjectView MoveLeft", "click ObjectView MoveLeft");
		Assert.Equal(2, Pref("LevelSelected"));
		play.Run("click ObjectView MoveLeft");
		Assert.Equal(2, Pref("LevelSelected"));
		// After 2 s the view's x matches objects2's x when both are rounded to one decimal.
		play.Run("wait 2");
		Assert.Equal(Get("objects2").transform.position.x, Get("ObjectView").transform.position.x, 1);
	}

	/// <summary>
	/// Level 0 by way of survival mode: Directional Light's shop.
	/// </summary>
	static Play Shop(int coins)
	{
		// Collect runs first, then the coin total is overwritten. The wait gives the fighter
		// screen one frame to enable its shop.
		return new Play("click MenuUiscript Collect", "set totalScore " + coins, "click MenuUiscript SurvivalMode", "wait 0.1");
	}

	[Fact]
	public void ShopPagesBuysWithCoinsAndEquips()
	{
		Play play = Shop(2000);
		play.Run("click Directional Light Next");
		Assert.True(Shown("Directional Light headband1") && Shown("Directional Light headbandDisplay1"));
		Assert.False(Shown("Directional Light headband0") || Shown("Directional Light headbandDisplay2"));
		// The headband costs 500, so 2000 drops to 1500. FiveH records the purchase, which hides
		// the buy and watch-ad buttons.
		play.Run("click Directional Light Buy_Headband");
		Assert.True(Pref("totalScore") == 1500 && Pref("FiveH") == 1);
		Assert.False(Shown("Directional Light headbandbtn0") || Shown("Directional Light watch_btnHeadband0"));
		Assert.True(Shown("Directional Light headbandbtn1"));
		// Equip saves headbandNo and loads the fight.
		Assert.Contains("LoadingScene", play.Run("click Directional Light Equip"));
		Assert.Equal(1, Pref("headbandNo"));
	}

	[Fact]
	public void ShopBuysNothingWithTooFewCoins()
	{
		Play play = Shop(100);
		// With 100 coins the purchase is refused, so the coins, FiveH and the buy button stay as
		// they were.
		play.Run("click Directional Light Next", "click Directional Light Buy_Headband");
		Assert.True(Pref("totalScore") == 100 && Pref("FiveH") == 0 && Shown("Directional Light headbandbtn0"));
	}

	[Fact]
	public void ShopArrowsStopAtTheEndsAndHideOnTheStaminaTab()
	{
		Play play = Shop(0);
		// The headband index stays within 0 to 4: Previous at 0 and a fifth Next both leave it
		// unchanged.
		play.Run("click Directional Light Previous");
		Assert.Equal(0, Part<MenuScript>("Directional Light").headCount);
		play.Run("click Directional Light Next", "click Directional Light Next", "click Directional Light Next", "click Directional Light Next", "click Directional Light Next");
		Assert.Equal(4, Part<MenuScript>("Directional Light").headCount);
		// PunchPower writes itemNo 5, hides both arrows and shows the 0.2 fill that goes with no
		// stamina upgrade.
		play.Run("click Directional Light PunchPower", "wait 0.1");
		Assert.True(Pref("itemNo") == 5 && !Shown("Directional Light next_obj") && !Shown("Directional Light previous_obj"));
		Assert.Equal(0.2f, Part<UISprite>("Directional Light staminaBar").fillAmount);
	}

	[Fact]
	public void ShopHidesTheButtonsOfWhatThisFighterOwns()
	{
		// FiveH 1 is already set, yet the Ladies shop still offers the headband.
		Play play = new Play("click MenuUiscript Collect", "set highLevel 2", "set FiveH 1", "click MenuUiscript StoryMode", "click Level2 Level", "set totalScore 500", "wait 0.1");
		Assert.True(Shown("Ladies headbandbtn0") && Shown("Ladies watch_btnHeadband0"));
		play.Run("click Ladies Next", "click Ladies Buy_Headband");
		// Ladies records its purchase under its own key, FiveHG, and 500 coins drop to 0.
		Assert.True(Pref("FiveHG") == 1 && Pref("totalScore") == 0);
		Assert.False(Shown("Ladies headbandbtn0") || Shown("Ladies watch_btnHeadband0"));
		Assert.True(Shown("Directional Light headbandbtn0"));
	}

	[Fact]
	public void RewardedAdsSeedTheCountersOnceThenCountDownOrUnlock()
	{
		Play play = new Play();
		// The first ad seeds the counters and sets addisplaysetting to 1. The skipped-ad test
		// shows SevHcount seeded at 1; here the finished ad counts it down to 0, and TwlHcount is
		// seeded at 2.
		Assert.Contains("ad shown", play.Run("activate AdSevH"));
		Assert.True(Pref("addisplaysetting") == 1 && Pref("SevHcount") == 0 && Pref("SevH") == 0 && Pref("TwlHcount") == 2);
		// With SevHcount at 0, the next finished ad unlocks SevH. A stamina ad raises
		// upgradeStamina1 directly.
		play.Run("load MainMenu", "activate AdSevH", "activate AdStamina1");
		Assert.True(Pref("SevH") == 1 && Pref("upgradeStamina1") == 1);
	}

	[Fact]
	public void SkippedAdsGiveNothing()
	{
		Play play = new Play();
		// Advertisement.result is static, so every ad in this test ends as skipped.
		UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Skipped;
		Assert.Contains("ad shown", play.Run("activate AdSevH", "activate AdFiveH", "activate AdStamina1", "activate AdStamina2", "activate AdStamina3"));
		// After seeding, skipped ads change nothing: SevHcount stays 1, and no item or stamina
		// level is granted.
		Assert.True(Pref("SevHcount") == 1 && Pref("FiveH") == 0);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Pref("upgradeStamina1"), Pref("upgradeStamina2"), Pref("upgradeStamina3") });
	}

	[Fact]
	public void AdCounterOfTwoTakesThreeAds()
	{
		// TwlHBcount is seeded at 2. The first two ads bring it to 0 without unlocking anything,
		// and the third ad unlocks TwlHB.
		Play play = new Play("activate AdTwlHB", "load MainMenu", "activate AdTwlHB");
		Assert.True(Pref("TwlHBcount") == 0 && Pref("TwlHB") == 0);
		play.Run("load MainMenu", "activate AdTwlHB");
		Assert.Equal(1, Pref("TwlHB"));
	}

	[Fact]
	public void StaminaAdsStopAtFour()
	{
		// The first ad takes the stamina level from 3 to 4, and the second leaves it at 4.
		Play play = new Play("set upgradeStamina2 3", "activate AdStamina2", "load MainMenu", "activate AdStamina2");
		Assert.Equal(4, Pref("upgradeStamina2"));
	}

	[Fact]
	public void FacebookInitsAtLoadLogsInBeforeSharingAndLogsIn()
	{
		Play play = new Play();
		// Loading the menu initialises Facebook. Sharing first logs in with three permissions and
		// then posts the store link.
		Assert.Contains("FB.Init local-test-app", play.Run("load MainMenu"));
		Assert.StartsWith("FB login public_profile,email,user_friends\nFB share https://play.google.com/store/apps/details?id=",
			play.Run("click FBExample facebookshareExample"));
		Assert.StartsWith("FB login public_profile", play.Run("click FBExample facebookloginExample"));
	}

	[Fact]
	public void CrossPromotionButtonOpensItsStoreAddress()
	{
		Play play = new Play();
		// The button prints the store address it opens.
		Assert.StartsWith("open URL https://play.google.com/store/apps/details?id=com.example.game\n", play.Run("click SpriteButtonLeftPos3 OnMouseDown"));
	}
}
