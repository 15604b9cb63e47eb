/*
 * Each test drives a job through GameTest's command strings, then checks the console lines, active
 * objects, texts, positions, velocities and animator states it leaves. Printed counts lines that
 * begin with the given text, in output kept for the whole test. A second Start in the same test
 * therefore adds to the earlier counts instead of clearing them, which is why some checks expect
 * 2. Assert.Equal with a third argument compares the floats rounded to that many decimal places.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of DESIGN.md, started as a user starts it.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void MenuStartStartsAdsSdkAnalyticsBannerAndThePulse()
	{
		Start("StartGame", "wait 0.5");
		// A count of 1 for each line shows each start-up call ran exactly once in half a second,
		// not once per frame.
		Assert.Equal(1, Printed("ads: unity initialize"));
		Assert.Equal(1, Printed("sdk: startSDK"));
		Assert.Equal(1, Printed("ga: trackAppView"));
		Assert.Equal(1, Printed("ads: showBannerAd"));
		// A range rather than a fixed value, because after 0.5 seconds the button's alpha is
		// partway through its pulse.
		Assert.InRange(Obj("play").GetComponent<SpriteRenderer>().color.a, 0.85f, 0.95f);
	}

	[Fact]
	public void PlayRunsTheIntroAndLoadsPlay1()
	{
		Start("StartGame", "tap play", "wait 1.5");
		Assert.Equal(1, Printed("sound: press"));
		// Rounded to 3 places, so small float drift in the intro's movement does not fail the
		// check.
		Assert.Equal(-1.3f, At("rate").y, 3);
		Assert.Null(Obj("bubble0"));
		Assert.Equal("Run", State("hero"));
		Assert.True(At("chaser").x < 6);
		Do("wait 6.5");
		// The load comes only after the extra 6.5 seconds, 8 seconds in all from the tap.
		Assert.Equal(1, Printed("scene: Play1"));
	}

	[Fact]
	public void SoundTapFlipsTheSpriteAndTheSetting()
	{
		Start("StartGame", "tap sound", "wait 0.6");
		Assert.Equal("SoundOff", Obj("sound").GetComponent<SpriteRenderer>().sprite.name);
		// After one tap the stored setting is 1 and the sprite is SoundOff; the second tap below
		// sets it back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Do("tap play", "tap sound", "wait 0.6");
		// Only the play tap prints a press sound; the later sound tap, made while the setting is
		// off, prints none.
		Assert.Equal(1, Printed("sound: press"));
		Assert.Equal("SoundOn", Obj("sound").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void RateButtonsOpenTheStorePage()
	{
		Start("StartGame", "tap rate", "wait 0.7");
		StartFromMenu("Play1", "press pause Pause", "tap rate1", "tap resume");
		Do(FourFalls);
		Do("tap rateGO", "wait 1.1");
		// Three store links: rate in the menu, rate1 on the pause panel and rateGO on the
		// game-over panel.
		Assert.Equal(3, Printed("url: https://play.google.com/store/apps/details?id=com.example.minigame"));
	}

	[Fact]
	public void EscapeInTheMenuExitsThroughTheSdk()
	{
		Start("StartGame", "key Escape");
		Assert.Equal(1, Printed("sdk: exitApp"));
		Assert.Equal(1, Printed("quit"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MoveTurnsAndMovesThePlayerUpToTheLeftEdge()
	{
		Start("Play1", "press Player MoveLeft", "wait 3");
		// Three seconds of moving left stops at x -6.3, so the player is held at the edge rather
		// than moving on.
		Assert.Equal(-6.3f, At("Player").x, 3);
		Assert.Equal("CamSungChay", State("head"));
		Assert.Equal("Chay", State("foot"));
		Do("press Player StopMoveLeft", "press Player MoveRight", "wait 1", "press Player StopMoveRight");
		Assert.Equal(180f, Obj("head").transform.eulerAngles.y);
		// From -6.3, one second of moving right must cover more than 3 units to pass -3.3.
		Assert.True(At("Player").x > -3.3f);
		Assert.Equal("DungIm", State("head"));
		Assert.Equal("IDLE", State("foot"));
	}

	[Fact]
	public void JumpSetsVelocityUpAndPlaysTheJumpSound()
	{
		Start("Play1", "press Player PlayerJumpt");
		Assert.Equal(9f, Velocity("Player").y);
		Assert.Equal(1, Printed("sound: PlayerJumpt"));
	}

	[Fact]
	public void SpaceFiresABulletOnTheFacingSide()
	{
		Start("Play1", "key Space", "wait 0.2");
		// A negative x speed shows the player starts out facing left, which the bullet's spawn
		// side left of the player confirms.
		Assert.Equal(-8f, Velocity("Bom(Clone)").x);
		Assert.True(At("Bom(Clone)").x < At("Player").x);
		Assert.Equal(1, Printed("sound: PlayerFire"));
	}

	[Fact]
	public void GrenadeIsThrownAndExplodesOnTheSecondGroundTouch()
	{
		Start("Play1", "press Player PlayerBoom", "wait 0.2");
		// Grenades start at 30, as RuleTests shows, so one throw leaves "x29".
		Assert.Equal("x29", Text("Boom"));
		Assert.Equal(new Vector2(-4, 6), Velocity("lux(Clone)"));
		// A first ground touch, then leaving the ground, is not enough; only the second touch
		// makes the explosion.
		Do("touch lux(Clone) ground", "part lux(Clone) ground");
		Assert.NotNull(Obj("lux(Clone)"));
		Do("touch lux(Clone) ground");
		Assert.Null(Obj("lux(Clone)"));
		Assert.NotNull(Obj("No2(Clone)"));
		Assert.Equal(1, Printed("sound: PlayerBoom"));
	}

	[Fact]
	public void EnemyBulletCostsALifeThenThePlayerRevives()
	{
		Start("Play1", "enter Player enemyBullet");
		// The four lives drop to "x3" after one hit.
		Assert.Equal("x3", Text("Mang"));
		Assert.Equal("idle", State("Player"));
		Assert.Null(Obj("head"));
		Assert.Equal(1, Printed("sound: PlayerDie"));
		Do("wait 0.4");
		Assert.NotNull(Obj("head"));
		// After the 0.4 second wait the player is back, at height 8.
		Assert.Equal(8f, At("Player").y, 3);
	}

	[Fact]
	public void FallCostsALifeAndSpawnBringsAChaser()
	{
		Start("Play1", "place Player 0 -6", "wait 0.1");
		Assert.Equal("x3", Text("Mang"));
		// A fall costs a life like a hit, but the player comes back at height 4 instead of 8.
		Assert.Equal(4f, At("Player").y, 3);
		Do("enter Player spawn");
		Assert.Equal(-11f, At("ChayChem(Clone)").x, 3);
	}

	[Fact]
	public void GameOverShowsTheAdTheOfferAndThePanel()
	{
		StartFromMenu("Play1", FourFalls);
		Assert.Equal(1, Printed("ads: showAd game_over"));
		Assert.NotNull(Obj("gOver"));
		Assert.NotNull(Obj("watchAds"));
		Assert.Null(Obj("soldier"));
		Do("press Player OpenAds");
		// The ad's reward writes the lives as "1", without the "x" prefix used elsewhere.
		Assert.Equal("1", Text("Mang"));
		Assert.Null(Obj("gOver"));
		Assert.Null(Obj("watchAds"));
		Assert.NotNull(Obj("soldier"));
		Do("wait 0.4");
		Assert.Null(Obj("soldier"));
		// The revive after the ad puts the player at x 20.
		Assert.Equal(20f, At("Player").x, 3);
	}

	[Fact]
	public void EscapeInPlay1ShowsTheExitAdTracksAndGoesToTheMenu()
	{
		Start("Play1", "key Escape");
		Assert.Equal(1, Printed("ads: showAd exit_game"));
		Assert.Equal(1, Printed("ga: trackEvent Detail Screen | Screen Follow | Detail to Main | com.example.minigame"));
		Assert.Equal(1, Printed("scene: StartGame"));
		// A second run in the same test: escape while paused must still put time back to normal
		// speed.
		Start("Play1", "press pause Pause", "key Escape", "wait 0.02");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresIt()
	{
		Start("Play1", "press pause Pause", "press Player MoveLeft", "wait 0.5");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Obj("Pau"));
		Assert.Null(Obj("pause"));
		// Time is stopped, so half a second of moving left leaves x at 0.
		Assert.Equal(0f, At("Player").x);
		Do("tap resume", "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Obj("Pau"));
		Assert.NotNull(Obj("pause"));
		Assert.True(At("Player").x < 0);
	}

	[Fact]
	public void ReplayReloadsPlay1AndHomeButtonsGoToTheMenu()
	{
		Start("Play1", FourFalls);
		Do("wait 0.1");
		// A scale other than 1 after 0.1 seconds shows the replay button is still being scaled in.
		Assert.NotEqual(1f, Obj("replay").transform.localScale.x);
		Do("tap replay", "wait 0.6");
		// 2 because Start("Play1") already printed one load of Play1 before the replay.
		Assert.Equal(2, Printed("scene: Play1"));
		Do(FourFalls);
		Do("tap home", "wait 1.1");
		Assert.Equal(1, Printed("scene: StartGame"));
		Start("Play1", "press pause Pause", "tap home1", "wait 0.02");
		// 2 because the output still holds the earlier home load from this test.
		Assert.Equal(2, Printed("scene: StartGame"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EndAndGateLoadPlay2()
	{
		Start("Play1", "enter Player end");
		Assert.Equal(1, Printed("scene: Play2"));
		Start("Play1", "enter Player gate");
		Assert.Equal(2, Printed("scene: Play2"));
	}

	[Fact]
	public void Play2PlayerLandsMovesJumpsShootsSlashesAndLosesLives()
	{
		Start("Play2", "touch Player ground", "hold F", "wait 1", "release F");
		// One second of F moves the player to about 3.06; half a second of A then brings it back
		// to 1.5.
		Assert.Equal(3.06f, At("Player").x, 2);
		Do("hold A", "wait 0.5", "release A", "key Space");
		Assert.Equal(1.5f, At("Player").x, 2);
		// A jump in Play2 gives 5 upward, against 9 in Play1.
		Assert.Equal(5f, Velocity("Player").y);
		Do("press Player oneShot");
		// Rounds start at 50 in Play2, as RuleTests shows, so one shot leaves "x49".
		Assert.Equal("x49", Text("Dan"));
		Assert.Equal(-5f, Velocity("Bom(Clone)").x);
		Do("enter Player soldier", "press Player oneShot");
		// With a soldier in reach, the shot turns into a slash.
		Assert.Equal("ChemDao", State("Player"));
		Do("leave Player soldier");
		// Each pass loses one life: hit, wait for the revive, land, then wait 3.3 seconds for the
		// blink to end so the next hit counts. Three passes take Play2's three lives to "x0".
		for (int i = 0; i < 3; i++)
			Do("enter Player enemyBullet", "leave Player enemyBullet", "wait 0.4", "touch Player ground", "wait 3.3");
		Assert.Equal("x0", Text("Mang"));
		Assert.NotNull(Obj("gOver"));
		Assert.Null(Obj("pnal"));
	}

	[Fact]
	public void ControllEnemyPlaysTheClipOfEachSound()
	{
		Start("Play1");
		HandleSound sounds = Obj("HandleSound").GetComponent<HandleSound>();
		// Enum.GetValues gives the values sorted by their numbers, which sets the order the sounds
		// must be printed in.
		foreach (SoundEnemy s in System.Enum.GetValues<SoundEnemy>())
			sounds.ControllEnemy(s);
		// The escaped multi-line text must match as one block, so a count of 1 shows all seven
		// sounds were printed in that order with nothing between them.
		Assert.Equal(1, Printed("sound: EnemyDie\nsound: EnemyBoom\nsound: EnemyFire\nsound: EnenyRocket\nsound: EnemyTankNo\nsound: EnemyDie1\nsound: EnemyDie2\n"));
	}

	[Fact]
	public void DebugButtonLogs()
	{
		Start("Play1", "press test even");
		Assert.Equal(1, Printed("log: hihi"));
	}
}
