/*
 * Runs single game scripts, added to Getname through Scenes.Start, and checks where they move.
 * Their targets are objects Scenes filled into empty fields, found by field name; at speed 10,
 * each Wait of t seconds moves a script 10 t units.
 */
using UnityEngine;
using Xunit;

public class ActorTests : GameTest
{
	/// <summary>
	/// Find takes the first object with that name, so placing works only after Start has built the
	/// scene.
	/// </summary>
	static void Place(string name, float x, float z) => Scenes.Find(name).transform.position = new Vector3(x, 0, z);

	[Fact]
	public void FishGoesRoundItsThreeTargets()
	{
		Scenes.Start("Getname", "FishJump");
		Scenes.Find("FishJump").GetComponent<FishJump>().speed = 10;
		Place("target1", 10, 0);
		Place("target2", 10, 10);
		Place("target3", 0, 10);
		var fish = Scenes.Find("FishJump").transform;
		// 55 frames, 11 units: 10 to target1 at (10, 0), then 1 toward target2, so z is near 1.
		Wait(1.1f);
		Assert.Equal(10, fish.position.x);
		Assert.InRange(fish.position.z, 0.5f, 1.5f);
		Wait(1);
		Assert.Equal(10, fish.position.z);
		Assert.InRange(fish.position.x, 8.5f, 9.5f);
		// 45 units: target3 at 30, about 14.1 back to target1, then under 1 toward target2.
		Wait(2.4f);
		Assert.Equal(10, fish.position.x);
		Assert.InRange(fish.position.z, 0.1f, 1.5f);
	}

	// The moose runs to its target, then at the player, attacks and runs off.
	[Theory]
	[InlineData("MooseAttack")]
	[InlineData("MooseAttack2")]
	public void MooseRunsAttacksAndRunsOff(string moose)
	{
		Scenes.Start("Getname", moose);
		var script = Scenes.Find(moose).GetComponent<MonoBehaviour>();
		script.GetType().GetField("speed").SetValue(script, 10f);
		Place("RunTarget", 10, 0);
		Place("Attacktarget", 10, 10);
		Place("Escapetarget", 20, 10);
		Place("Player", 10, 20);
		var animation = Scenes.Find(moose).GetComponent<Animation>();
		var body = Scenes.Find(moose).transform;
		// 15 units: 10 to RunTarget, then 5 toward Attacktarget, so z is near 5.
		Wait(1.5f);
		Assert.Equal(WrapMode.Loop, Scenes.Find("model").GetComponent<Animation>()["Run"].wrapMode);
		Assert.Equal(10, body.position.x);
		Assert.InRange(body.position.z, 4.5f, 5.5f);
		Assert.Equal("Run", animation.playing);
		// 25 units: 5 past Attacktarget toward Escapetarget, so x is near 15.
		Wait(1);
		Assert.Equal("Attack", animation.playing);
		Assert.InRange(body.position.x, 14.5f, 15.5f);
		Wait(1);
		Assert.Equal("Run", animation.playing);
		Assert.Equal(new Vector3(20, 0, 10), body.position);
	}

	[Fact]
	public void MooseAttackTakesHealthOnceAndStandsStillWhileTheGameIsPaused()
	{
		Scenes.Start("Level1EagleHunting", "MooseAttack");
		Scenes.Find("MooseAttack").GetComponent<MooseAttack>().speed = 10;
		Place("Attacktarget", 0, 10);
		Place("Escapetarget", 10, 10);
		var body = Scenes.Find("MooseAttack").transform;
		// No RunTarget is placed, so it stays at the origin; 12 units pass Attacktarget and take
		// health once.
		Wait(1.2f);
		Assert.Equal(-1.8f, GameManager.PlayerHealth, 3);
		Click("style31");
		var position = body.position;
		Wait(1);
		Assert.Equal(position, body.position);
		Click("style14");
		Assert.NotEqual(position, body.position);
		Wait(2);
		Assert.Equal(-1.8f, GameManager.PlayerHealth, 3);
	}

	// When the player attacks and the game is not paused, the chase is switched on and the patrol off.
	[Theory]
	[InlineData("activation_nev")]
	[InlineData("activation_nevIdle")]
	[InlineData("activation_nevInstan")]
	public void ChaseStartsWhenThePlayerAttacks(string activation)
	{
		Scenes.Start("Getname", activation);
		var chase = Scenes.Find("nmesh").GetComponent<Behaviour>();
		// patrol is null except with activation_nev, and the ?? fallbacks then make both its
		// asserts hold.
		var patrol = activation == "activation_nev" ? Scenes.Find("pbehavior").GetComponent<Behaviour>() : null;
		Wait(0.1f);
		Assert.False(chase.enabled);
		Assert.True(patrol?.enabled ?? true);
		FPSInputController.attack = true;
		Score.isPausee = true;
		Wait(0.1f);
		Assert.False(chase.enabled);
		Score.isPausee = false;
		Wait(0.1f);
		Assert.True(chase.enabled);
		Assert.False(patrol?.enabled ?? false);
	}

	[Fact]
	public void GTakesAScreenshotNamedWithTheResolutionAndACounter()
	{
		Scenes.Start("Getname", "takeScreenShot");
		Wait(0.1f);
		Key(KeyCode.G);
		Key(KeyCode.G);
		// The first entry is Getname's load, recorded by PlayerLoop.Load.
		Assert.Equal(new[] { "loaded 12 Getname", "screenshot ScreenShot-640X1136-0.png", "screenshot ScreenShot-640X1136-1.png" }, PlayerLoop.happened);
		Assert.Equal(2, PlayerPrefs.GetInt("number"));
	}
}
