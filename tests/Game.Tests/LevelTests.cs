/*
 * Plays scenes by build index and checks their timers, pause menu, end screens and scene loads.
 * Buttons are clicked by style name; Wait runs 0.02 s frames, so asserts bracket each timed event
 * just before and after.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	// Each intro shows its mission for 8 s; Skip loads its level, and left alone it loads it after its own time.
	[Theory]
	[InlineData(2, "Save Fish From African Fish Eagle ", 20, 3)]
	[InlineData(4, "Save Chickens From Hawk Attack ", 12, 5)]
	[InlineData(6, "Save the Poor Bunnies From Golden Eagle Attack ", 18, 7)]
	[InlineData(8, "Save Farm Animals From Philippine Eagle Attack ", 13, 9)]
	[InlineData(10, "Save Innocent Deer From Golden Eagle Attack ", 20, 11)]
	public void MissionIntroShowsItsMissionThenLoadsItsLevel(int intro, string mission, float seconds, int level)
	{
		Scenes.Start(intro.ToString());
		Wait(7.9f);
		Assert.True(Shows(mission));
		Wait(0.2f);
		Assert.False(Shows(mission));
		// Now seconds minus 0.1 have run, e.g. 19.9 of 20, so the level has not loaded.
		Wait(seconds - 8.2f);
		Assert.Equal(intro, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(level, Application.loadedLevel);

		// Scenes.Start builds the intro afresh; the style1 button is taken as Skip.
		Scenes.Start(intro.ToString());
		Wait(0.1f);
		Click("style1");
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void LevelPausesAndResumesRestartsOrGoesToTheMenu()
	{
		Scenes.Start("Level1EagleHunting");
		Wait(1);
		Assert.True(Shows("02:29"));
		Click("style31");
		Assert.True(Shows("Game Paused"));
		Assert.Equal(0, Time.timeScale);
		Wait(1);
		Click("style14");
		Assert.False(Shows("Game Paused"));
		Assert.Equal(1, Time.timeScale);
		// The paused second did not count, so the countdown still reads 02:28 and a fraction.
		Assert.True(Shows("02:28:9"));

		Key(KeyCode.Escape);
		Assert.True(Shows("Game Paused"));
		Click("style10");
		Assert.Equal(new[] { "loaded 3 Level1EagleHunting", "loaded 3 Level1EagleHunting" }, PlayerLoop.happened);
		Assert.True(Shows("02:30"));

		Key(KeyCode.Escape);
		Click("style9");
		Assert.Equal("Menu", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	// Each level has its own countdown and number of animals that may be lost; outlasting the timer opens the next level.
	[Theory]
	[InlineData(3, 150, 5, "LevelSel2", 2)]
	[InlineData(5, 135, 4, "LevelSel3", 3)]
	[InlineData(7, 100, 3, "LevelSel4", 4)]
	[InlineData(9, 180, 3, "LevelSel5", 5)]
	[InlineData(11, 110, 3, "LevelSel5", 5)]
	public void EachLevelHasItsOwnTimerAndLives(int level, float seconds, int lives, string nextLevel, int open)
	{
		Scenes.Start(level.ToString());
		Wait(0.1f);
		// Set after the first frames; one short of the limit.
		GameManager.enemylengthh = lives - 1;
		// Play has now lasted seconds minus 0.5, e.g. 149.5 of 150, and the next level is still
		// closed.
		Wait(seconds - 0.6f);
		Assert.Equal(0, PlayerPrefs.GetInt(nextLevel));
		Wait(1);
		Assert.Equal(open, PlayerPrefs.GetInt(nextLevel));
		Assert.False(Shows("Level Clear"));
		// Level Clear comes later than the unlock, between 0.5 and 2.5 s after the timer ends.
		Wait(2);
		Assert.True(Shows("Level Clear"));
		Assert.False(Scenes.Find("player").activeSelf);
		Assert.True(Scenes.Find("DeathCam").activeSelf);
		Click("style9");
		Assert.Equal("Menu", Scene);
		Assert.True(Shows("BG2"));

		Scenes.Start(level.ToString());
		Wait(0.1f);
		// Reaching the limit ends the game within 0.1 s.
		GameManager.enemylengthh = lives;
		Wait(0.1f);
		Assert.True(Shows("GameOver"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Click("style10");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("GameOver"));
		GameManager.enemylengthh = lives;
		Wait(0.1f);
		Click("style9");
		Assert.Equal("Menu", Scene);
		Assert.False(Shows("BG2"));
	}

	// The timed hunts: the kill target brings mission complete 2 s later, then the objective, then the next level;
	// running out of time brings game over with restart and menu.
	[Theory]
	[InlineData("TimerClass8", 16, 95, "01:33")]
	[InlineData("TimerClass9", 30, 100, "01:38")]
	public void TimedHunt(string hunt, int kills, float seconds, string afterOneAndAHalfSeconds)
	{
		// The hunt type is named by a string, so its static count is set by reflection.
		var enemyLength = typeof(GameManager).Assembly.GetType(hunt).GetField("enemyLength");
		Scenes.Start("Level1EagleHunting", hunt);
		Wait(1.5f);
		// 95 - 1.5 leaves 93.5 s, shown as 01:33.
		Assert.True(Shows(afterOneAndAHalfSeconds));
		enemyLength.SetValue(null, kills);
		// Mission complete shows about 2 s after the kill target is set.
		Wait(1.9f);
		Assert.False(Shows("missioncomplete"));
		Wait(0.2f);
		Assert.True(Shows("missioncomplete"));
		Click("style11");
		Assert.True(Shows("objective_level2"));
		// style1 starts the next level after a delay: still level 3 at 1.9 s, level 4 at 2.1 s.
		Click("style1");
		Wait(1.9f);
		Assert.Equal(3, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(4, Application.loadedLevel);

		PlayerLoop.happened.Clear();
		Scenes.Start("Level1EagleHunting", hunt);
		Wait(seconds - 0.5f);
		Assert.False(Shows("levelfail"));
		Wait(1);
		Assert.True(Shows("levelfail"));
		Assert.True(Scenes.Find("cam").activeSelf);
		Click("style10");
		Assert.Equal(new[] { "loaded 3 Level1EagleHunting", "loaded 3 Level1EagleHunting" }, PlayerLoop.happened);

		Scenes.Start("Level1EagleHunting", hunt);
		Wait(seconds + 0.5f);
		// Leaving a failed hunt by style9 goes to the first scene, not the menu.
		Click("style9");
		Assert.Equal("Taptocontinue", Scene);
	}
}
