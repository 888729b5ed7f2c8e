using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The main menu: intro, screens, levels, carousel, fighter screen and shop, ads, Facebook and
/// cross-promotion (J1 to J9).
/// </summary>
public class MenuTests
{
	[Fact]
	public void IntroFadesTheLogoInThenShowsTitleAndFighter()
	{
		Play play = new Play();
		Assert.Contains("Al: x 0, rot 0, fill 1 alpha 0\n", play.Run("look Al"));
		play.Run("wait 0.6");
		Assert.True(Shown("title") && Part<Animator>("title").enabled);
		Assert.False(Shown("menuPlayer"));
		play.Run("wait 1");
		Assert.True(Shown("menuPlayer"));
		Assert.Equal(Time.time, Part<UISprite>("Al").color.a, 2);
	}

	[Fact]
	public void MenuScreensFollowTheButtonsAndTheRequestedState()
	{
		Play play = new Play("look");
		string[] panels = { "collectObj", "menuComponents", "selectMode", "levelSelection", "playerSelection", "store_obj" };
		Assert.Equal(new[] { "collectObj" }, System.Array.FindAll(panels, Shown));

		play.Run("click MenuUiscript Collect");
		Assert.Equal(500, Pref("totalScore"));
		Assert.True(Shown("menuComponents") && !Shown("collectObj"));
		Assert.Contains("totalCoinsLabelMenu: x 0, rot 0, label \"500\"", play.Run("look Coins"));
		Assert.Equal("500", Part<UILabel>("totalCoinsLabelSelect").text);

		play.Run("click MenuUiscript SelectMode");
		Assert.True(Shown("selectMode") && !Shown("menuComponents"));
		Assert.All(new[] { "selectModeBtns0", "selectModeBtns1", "selectModeBtns2" }, b => Assert.Equal("SelectModeAnim", State(b)));
		play.Run("click MenuUiscript BacktoMainMenu", "wait 0.5");
		Assert.True(Shown("menuComponents") && !Shown("selectMode"));
		Assert.Equal("TitleAnim 0", State("title"));
		Assert.All(new[] { "mainmenubtns0", "mainmenubtns1", "mainmenubtns2" }, b => Assert.Equal("menuAnim", State(b)));

		play.Run("set LStars3 2", "click MenuUiscript StoryMode");
		Assert.Equal(1, Pref("mode"));
		Assert.True(Shown("levelSelection") && Shown("Level3 star1") && Shown("Level3 star2") && !Shown("Level3 star3"));
		play.Run("click MenuUiscript BackPlayerUpgrade");
		Assert.True(Shown("levelSelection"));

		play.Run("click MenuUiscript SurvivalMode");
		Assert.True(Pref("mode") == 2 && Shown("playerSelection") && !Shown("selectMode"));
		play.Run("click MenuUiscript BackPlayerUpgrade");
		Assert.True(Shown("selectMode") && !Shown("playerSelection"));
		play.Run("click MenuUiscript TimeMode");
		Assert.Equal(3, Pref("mode"));
		play.Run("click MenuUiscript Store");
		Assert.True(Shown("store_obj") && !Shown("playerSelection"));

		play.Run("set menuState 2", "wait 0.1");
		Assert.True(Shown("selectMode") && !Shown("store_obj"));
		Assert.Equal(0, Pref("menuState"));

		play.Run("load MainMenu");
		Assert.True(Shown("menuComponents") && !Shown("collectObj"));
	}

	[Fact]
	public void HostSaysOneLineForAMistypeOrAMissingObjectAndGoesOn()
	{
		Play play = new Play();
		Assert.Equal("unknown command: clik\n", play.Run("clik MenuUiscript Collect"));
		Assert.Equal("no object NoSuchObject\n", play.Run("click NoSuchObject Collect"));
		play.Run("click MenuUiscript Collect");
		Assert.Equal(500, Pref("totalScore"));
	}
}
