/*
 * Checks the name entry, tap screen, main menu and level select through their buttons, the frame's
 * draw list, saved prefs and recorded events. A second Scenes.Start within a test keeps saved
 * prefs, acting as the next launch.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void NameEntrySavesTheNameAndGoesOnToTapToContinue()
	{
		Scenes.Start("Getname");
		Wait(0.1f);
		var continueButton = Scenes.Find("ContBtn").GetComponent<Button>();
		// onClick.Invoke calls the listeners directly; with no name typed, nothing loads.
		continueButton.onClick.Invoke();
		Wait(0.1f);
		Assert.Equal("Getname", Scene);
		Assert.False(Shows("loading"));

		// Scenes.Add gave getName a Text to type into.
		Scenes.Find("getName").GetComponent<Text>().text = "Ada";
		continueButton.onClick.Invoke();
		// In one frame the loading screen is drawn and Taptocontinue loads.
		PlayerLoop.Frame(0.02f);
		Assert.True(Shows("loading"));
		Assert.Equal("Ada", PlayerPrefs.GetString("UserEnteredName"));
		Assert.Equal(1, PlayerPrefs.GetInt("NameEntered"));
		Assert.Equal("Taptocontinue", Scene);

		// The next launch keeps what was saved and goes past the name entry.
		PlayerPrefs.SetString("MusicOn", "False");
		Scenes.Start("Getname");
		Wait(0.1f);
		Assert.Equal("Taptocontinue", Scene);
		Assert.Equal("Ada", PlayerPrefs.GetString("UserEnteredName"));
		// MusicOn was set just before the restart, so this shows the launch leaves it alone.
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
	}

	[Fact]
	public void TapPromptBlinksAndATapLoadsTheMenu()
	{
		Scenes.Start("Taptocontinue");
		Wait(0.5f);
		// The tap1 count changes between 0.5, 1.5 and 2.5 s: one, two, then one.
		Assert.Single(PlayerLoop.drawn, d => d.name == "tap1");
		Wait(1);
		Assert.Equal(2, PlayerLoop.drawn.Count(d => d.name == "tap1"));
		Wait(1);
		Assert.Single(PlayerLoop.drawn, d => d.name == "tap1");

		// A tap at (640, 360) loads the Menu, drawing the loading screen in that same frame.
		PlayerLoop.Frame(0.02f, new Vector3(640, 360, 0));
		Assert.True(Shows("loading"));
		Assert.True(Shows("loadingTexture"));
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void MainMenuButtons()
	{
		Scenes.Start("Menu");
		Wait(0.1f);
		Click("style6");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(0, AudioListener.volume);
		Click("style7");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);
		Click("style4");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Click("style5");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

		Click("style2");
		Click("style3");
		// Skip(1) passes the Menu load that PlayerLoop.Load recorded first.
		Assert.Equal(new[] { "opened http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.huntinggame",
			"opened https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en" }, PlayerLoop.happened.Skip(1));

		Key(KeyCode.Escape);
		Assert.True(Shows("Quit"));
		Click("style17");
		Assert.False(Shows("Quit"));
		Key(KeyCode.Escape);
		Click("style16");
		Assert.Contains("quit", PlayerLoop.happened);
	}

	[Fact]
	public void LevelSelectMovesBetweenLevelsAndLocksTheClosedOnes()
	{
		Scenes.Start("Menu");
		Wait(0.1f);
		Assert.False(Shows("BG2"));
		Click("style1");
		Assert.True(Shows("BG2"));
		Wait(0.5f);
		Assert.False(Shows("style19"));
		Click("style20");
		Wait(0.5f);
		Click("style12");
		Assert.True(Shows("objectivee"));
		// objectivee lasts about 4 s: still drawn 3.9 s on, gone by 4.1.
		Wait(3.9f);
		Assert.True(Shows("objectivee"));
		Wait(0.2f);
		Assert.False(Shows("objectivee"));
		Wait(2);
		Assert.Equal("Menu", Scene);

		// style19 goes back a card; style8 then loads level 2, the first intro, after about 2 s.
		Click("style19");
		Wait(0.5f);
		Click("style8");
		Wait(1.9f);
		Assert.Equal("Menu", Scene);
		Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("loading indicator on (Large)", PlayerLoop.happened);
	}

	// Each level's card in the level select: locked until the level before it is cleared, then it loads that level's intro.
	[Theory]
	[InlineData(2, "style12", "style9", 4)]
	[InlineData(3, "style13", "style10", 6)]
	[InlineData(4, "style14", "style11", 8)]
	[InlineData(5, "style15", "style18", 10)]
	public void EachLevelCardIsLockedUntilItsLevelIsOpen(int level, string locked, string open, int intro)
	{
		Scenes.Start("Menu");
		Wait(0.1f);
		Click("style1");
		// style20 moves one card on, so level - 1 clicks reach the card for that level.
		for (int i = 1; i < level; i++)
			Click("style20");
		Wait(0.5f);
		Assert.True(Shows(locked));
		Assert.False(Shows(open));

		// Opening the level through its LevelSel key unlocks the card within one tenth of a
		// second.
		PlayerPrefs.SetInt("LevelSel" + level, level);
		Wait(0.1f);
		Assert.False(Shows(locked));
		Click(open);
		Wait(2);
		Assert.Equal(intro, Application.loadedLevel);
	}
}
