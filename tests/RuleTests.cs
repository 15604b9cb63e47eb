/*
 * These tests check the edge cases behind the jobs: when a jump, shot, grenade, lost life or input
 * is refused or changed. Count gives how many active objects share a name, where Obj returns only
 * the last one. That lets a test show that a refused action spawned nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on, grouped by part.
/// </summary>
public class RuleTests : GameTest
{
	static int Count(string name) => Engine.Active().Count(g => g.name == name);

	[Fact]
	public void PlayerJumpsNeitherAirborneNorDead()
	{
		// At height 0 the player is off the ground, so the jump leaves the vertical speed at 0.
		Start("Play1", "place Player 0 0", "press Player PlayerJumpt");
		Assert.Equal(0f, Velocity("Player").y);
		// At -2 the jump is refused again, this time because the bullet has just killed the
		// player.
		Do("place Player 0 -2", "enter Player enemyBullet", "press Player PlayerJumpt");
		Assert.Equal(0f, Velocity("Player").y);
		Assert.Equal(0, Printed("sound: PlayerJumpt"));
	}

	[Fact]
	public void PlayerLosesNoLifeToABulletUntilTheBlinkAfterLandingEnds()
	{
		// A second hit after the revive, before any landing, costs nothing, so the lives stay at
		// "x3".
		Start("Play1", "enter Player enemyBullet", "leave Player enemyBullet", "wait 0.4", "enter Player enemyBullet", "leave Player enemyBullet");
		Assert.Equal("x3", Text("Mang"));
		// At 1.7 seconds after landing the player still takes no damage; at 1.9 seconds, after the
		// next wait, a hit costs a life. So the blink ends between the two.
		Do("place Player 0 -2", "touch Player ground", "wait 1.7", "enter Player enemyBullet", "leave Player enemyBullet");
		Assert.Equal("x3", Text("Mang"));
		Do("wait 0.2", "enter Player enemyBullet");
		Assert.Equal("x2", Text("Mang"));
	}

	[Fact]
	public void PlayerFiresUpWhenAimingCrouchedWhenCrouchingAndMeleeByAnEnemy()
	{
		Start("Play1", "press Player MoveUp", "press Player PlayerFire", "wait 0.2");
		// Aiming up sends the bullet straight up at 8.
		Assert.Equal(new Vector2(0, 8), Velocity("Bom(Clone)"));
		Do("press Player StopFire", "press Player StopMoveUp", "wait 0.1", "press Player MoveDown");
		// Crouching cuts the collider's height to 0.58.
		Assert.Equal(0.58f, Obj("Player").GetComponent<BoxCollider2D>().size.y);
		Do("press Player PlayerFire", "wait 0.2");
		Assert.Equal("FireSit", State("head"));
		Assert.Equal("NgoiBan", State("foot"));
		Do("press Player StopFire", "press Player StopMoveDown", "enter Player soldier", "press Player PlayerFire", "wait 0.2");
		Assert.Equal(new Vector2(0.4f, 0.7f), Obj("Player").GetComponent<BoxCollider2D>().size);
		Assert.Equal(0.06f, Obj("Player").GetComponent<BoxCollider2D>().offset.y);
		Assert.Equal("DapChao", State("head"));
		// Only the first, upward bullet exists, so the melee shot beside the soldier spawned no
		// bullet.
		Assert.Equal(1, Count("Bom(Clone)"));
	}

	[Fact]
	public void PlayerThrowsNoGrenadeAtZero()
	{
		Start("Play1");
		// 31 throws against a stock of 30: the last one is refused at zero, so only 30 grenades
		// exist.
		Do(Enumerable.Repeat("press Player PlayerBoom", 31).ToArray());
		Do("wait 0.2");
		Assert.Equal("x0", Text("Boom"));
		Assert.Equal(30, Count("lux(Clone)"));
	}

	[Fact]
	public void GrenadeThrownRightExplodesAtOnceOnATankOrAnEnemy()
	{
		Start("Play1", "press Player MoveRight", "press Player StopMoveRight", "press Player PlayerBoom", "wait 0.2");
		// After facing right the throw mirrors the left one, giving (4, 6) instead of (-4, 6).
		Assert.Equal(new Vector2(4, 6), Velocity("lux(Clone)"));
		Assert.True(At("lux(Clone)").x > At("Player").x);
		// A tank explodes the grenade on the first touch, unlike the ground, which needs two;
		// entering a soldier does the same.
		Do("touch lux(Clone) tank", "press Player PlayerBoom", "wait 0.2", "enter lux(Clone) soldier");
		Assert.Equal(0, Count("lux(Clone)"));
		Assert.Equal(2, Count("No2(Clone)"));
		Assert.Equal(2, Printed("sound: PlayerBoom"));
	}

	[Fact]
	public void SecondGameOverWithItsAdSpentStillShowsThePanelWithoutTheOffer()
	{
		StartFromMenu("Play1", FourFalls);
		Do("wait 0.5", "press Player OpenAds", "wait 0.4", "place Player 0 -6");
		Assert.Equal(2, Printed("ads: showAd game_over"));
		// The second game-over ad request fails, and the panel is shown anyway.
		Assert.Equal(1, Printed("ads: failed game_over"));
		Assert.NotNull(Obj("gOver"));
		Assert.Null(Obj("watchAds"));
		Assert.Equal(1.6f, At("logo").y);
	}

	[Fact]
	public void SoundOffSilencesJumpFireGrenadeAndDeath()
	{
		Start("StartGame", "tap sound");
		Application.LoadLevel("Play1");
		Do("wait 0.04", "press Player PlayerJumpt", "key Space", "press Player PlayerBoom", "wait 0.2", "touch lux(Clone) tank", "enter Player enemyBullet");
		// Counting the prefix alone covers every sound line: exactly one appears in the whole run,
		// while the checks below show the jump, shot and grenade still happened.
		Assert.Equal(1, Printed("sound: "));
		Assert.Equal(9f, Velocity("Player").y);
		Assert.Equal(1, Count("Bom(Clone)"));
		// The hit cost no life here, since the grenade explosion came between the shot and the
		// bullet.
		Assert.Equal("x3", Text("Mang"));
	}

	[Fact]
	public void ControllTakesNoInputBeforeLanding()
	{
		Start("Play2", "hold F", "wait 0.5", "release F");
		// Before the first ground touch, half a second of F leaves the player at x 0.
		Assert.Equal(0f, At("Player").x);
	}

	[Fact]
	public void ControllShootsFiftyRoundsSlashesForFreeAndIgnoresBulletsWhileBlinking()
	{
		Start("Play2", "touch Player ground", "enter Player soldier", "press Player oneShot", "leave Player soldier");
		// A slash beside a soldier spends no round, so all 50 remain.
		Assert.Equal("x50", Text("Dan"));
		// 51 shots against 50 rounds: the last one is refused at zero.
		Do(Enumerable.Repeat("press Player oneShot", 51).ToArray());
		Assert.Equal("x0", Text("Dan"));
		Assert.Equal(50, Count("Bom(Clone)"));
		Do("enter Player enemyBullet", "leave Player enemyBullet", "wait 0.4", "enter Player enemyBullet");
		// Rounds run out, but the blink still protects the player: the bullet after the revive,
		// with no landing, is ignored, so the lives go from 3 only to "x2".
		Assert.Equal("x2", Text("Mang"));
	}
}
