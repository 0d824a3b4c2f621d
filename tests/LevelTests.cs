/*
 * Drives whole levels through scripted input and checks the visible results: the countdown and
 * target counter, look and jump, shooting with a limited clip, level completion and its rewards,
 * time-up failure, pausing, terrain painting, enemies reaching the target and clamped health. Each
 * test enters a level with ToLevel, feeds taps, drags, waits and saved-data values through Do or
 * Fingers, then reads scene objects, saved data and the count of printed lines. Shared statics
 * such as DinoTarget.dinokilled are read as totals since the level was entered, and printed-line
 * counts cover the whole test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Pausing and then tapping Home is how these tests leave a level before entering the next one.
	/// </summary>
	const string PauseHome = "tap PuaseButton tap Home_BT wait 3";

	[Fact]
	public void CountdownAndTheCounterOrHealthBarPerLevel()
	{
		// Level 1 shows 01:28 on entry, and ten waited seconds take it to 01:18. It also shows a
		// single label counting kills against a goal of 2, and no health bar.
		ToLevel(1);
		Assert.Equal("01:28", GameObject.Find("Timertxt").guiText.text);
		Do("wait 10");
		Assert.Equal("01:18", GameObject.Find("Timertxt").guiText.text);
		Assert.Equal("0 / 2", Host.Labels.Single());
		Assert.False(Obj("HealthBar").activeSelf);
		Do(PauseHome);
		// Level 2 swaps the target patch and the counter label for the health bar.
		ToLevel(2);
		Assert.False(Obj("Targetpatch").activeSelf);
		Assert.True(Obj("HealthBar").activeSelf);
		Assert.Empty(Host.Labels);
	}

	[Fact]
	public void FingerOnTheLeftMovesAndTurnsAndJumpLands()
	{
		ToLevel(1);
		Transform player = Obj("Player").transform;
		// A 100 by 50 pixel drag turns the player 20 degrees in yaw and -10 in pitch and moves it
		// forward. The 2000 pixel drag after it shows that pitch stops at -90.
		Do("drag 300 300 100 50 1");
		Assert.Equal(20, player.eulerAngles.y, 2);
		Assert.Equal(-10, player.eulerAngles.x, 2);
		Assert.True(player.position.x > 2 && player.position.z > 0.3f);
		Do("drag 300 300 0 2000 0.5");
		Assert.Equal(-90, player.eulerAngles.x, 2);
		Do("jump wait 0.3");
		Assert.True(player.position.y > 2.5f);
		// Once the jump has landed, the player is back at a height of exactly 2.
		Do("wait 1");
		Assert.Equal(2, player.position.y);
	}

	[Fact]
	public void ShootKillsSpendsTheClipAndZoomToggles()
	{
		ToLevel(9);
		// Six shots give only five kills, so the last shot before the reload kills nothing and
		// Dino6 survives. The hit effect lasts under 1.1 seconds.
		Shoot(1);
		Assert.Equal(1, DinoTarget.dinokilled);
		Assert.Null(GameObject.Find("Dino1"));
		Assert.NotNull(GameObject.Find("HitEffect"));
		Do("wait 1.1");
		Assert.Null(GameObject.Find("HitEffect"));
		Shoot(5);
		Assert.Equal(5, DinoTarget.dinokilled);
		Assert.NotNull(GameObject.Find("Dino6"));
		Do("tap BulletReloadBtn tap ShootingBtn");
		Assert.Equal(6, DinoTarget.dinokilled);
		Vector2 shoot = Obj("ShootingBtn").guiTexture.GetScreenRect().center;
		// A second finger that begins elsewhere while the first rests on the shoot button must not
		// fire.
		Fingers(new Touch { fingerId = 0, position = shoot, phase = TouchPhase.Stationary },
			new Touch { fingerId = 1, position = new Vector2(700, 400), phase = TouchPhase.Began });
		Assert.Equal(6, DinoTarget.dinokilled);
		Camera camera = Obj("Player").GetComponent<Camera>();
		// The zoom button toggles the field of view between 30 and 60.
		Do("tap ZommingBtn");
		Assert.Equal(30, camera.fieldOfView);
		Do("tap ZommingBtn");
		Assert.Equal(60, camera.fieldOfView);
	}

	[Fact]
	public void LevelTwoCompletesTwoSecondsAfterBothTargets()
	{
		ToLevel(2);
		Shoot(1);
		// Level 2 needs two kills. The second shot is a head kill, and the level-complete scene
		// loads between 1.8 and 2.2 seconds after it.
		Do("wait 2.5");
		Assert.Equal("Level2", Application.loadedLevelName);
		Shoot(1);
		Assert.Equal(1, DinoTarget.DinoHeadDieCount);
		Do("wait 1.8");
		Assert.Equal("Level2", Application.loadedLevelName);
		Do("wait 0.4");
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteUnlocksScoresPaysAndShowsAVideoAdOncePerMinute()
	{
		// Money goes from 100 by the level score of 500 plus the time bonus, so a bonus of 250
		// leaves 850 saved and shown. The total score shows 50500 plus the bonus.
		Do("pref totmoney 100");
		ToLevel(1);
		Shoot(2);
		Do("wait 4");
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("500", GameObject.Find("LevelScoretxt").guiText.text);
		int bonus = int.Parse(GameObject.Find("TimeBonusScoretxt").guiText.text);
		Assert.InRange(bonus, 100, 499);
		Assert.Equal("" + (50500 + bonus), GameObject.Find("TotalScoretxt").guiText.text);
		Assert.Equal(600 + bonus, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("" + (600 + bonus), GameObject.Find("LCMoneyTxt").guiText.text);
		Assert.Equal(1, Count("ad: video"));
		// A second completion under a minute after the first shows no second video ad. After 60
		// more seconds the third completion still shows none, because no-ads was bought first.
		Do("tap LCMoregames tap LCShare tap LCPlay wait 3 pref LevelsUnlocked 5 tap level1 wait 2 tap Gun1 wait 2 tap LTPlay wait 3");
		Assert.Equal(1, Count("[url] market://search?q=pub:Example Studio"));
		Assert.Equal(1, Count("share: the game"));
		Shoot(2);
		Do("wait 4 tap LCHome wait 3");
		// Replaying level 1 keeps the higher unlock count of 5 rather than lowering it to 2.
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1, Count("ad: video"));
		Assert.True(OnScreen("MenuPlay"));
		Do("pref NoAdsDone true wait 60");
		ToLevel(1);
		Shoot(2);
		Do("wait 4");
		Assert.Equal("LevelComplete", Application.loadedLevelName);
		Assert.Equal(1, Count("ad: video"));
	}

	[Fact]
	public void GameWinShowsTheScoresAndHomeReturns()
	{
		ToLevel(10);
		// Level 10 needs four kills and leads to the game-win page with a level score of 10000.
		Shoot(4);
		Do("wait 4");
		Assert.Equal("GameWinPage", Application.loadedLevelName);
		Assert.Equal("10000", GameObject.Find("LevelScoretxt").guiText.text);
		Assert.InRange(int.Parse(GameObject.Find("TimeBonusScoretxt").guiText.text), 100, 499);
		Do("tap LCHome wait 3");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void TimeUpFailsTheLevel()
	{
		ToLevel(1);
		// The 91 second wait runs past the 88 seconds left on entry. The failure also removes
		// exactly one enemy, plays the level-fail clip and hides the touch controls.
		int enemies = Host.objects.Count(o => o.tag == "Enemy");
		Do("wait 91");
		Assert.True(Obj("LevelFail").activeSelf && Obj("Timeup").activeSelf);
		Assert.Equal(0.28f, Obj("Timeup").transform.position.x, 3);
		AudioSource sound = Obj("Target").GetComponent<AudioSource>();
		Assert.True(sound.isPlaying && sound.clip.name == "levelfail");
		Assert.False(Obj("MobileControlls").activeSelf);
		Assert.Equal(enemies - 1, Host.objects.Count(o => o.tag == "Enemy"));
		Assert.Equal(1, Count("ad: video"));
		// Try again reloads Level1, so two loads are logged counting the first one.
		Do("tap moregames tap tryagain wait 1.2");
		Assert.Equal(1, Count("[url] market://search?q=pub:Example Studio"));
		Assert.Equal(2, Count("[scene] Level1"));
		// A second failure after no-ads was bought adds no video ad.
		Do("pref NoAdsDone true wait 93 tap home wait 1.2");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal(1, Count("ad: video"));
	}

	[Fact]
	public void PauseStopsTimeAndSoundUntilClose()
	{
		ToLevel(1);
		Do("tap PuaseButton");
		// While paused, the timer text stays the same through five waited seconds and the sound is
		// muted.
		string shown = GameObject.Find("Timertxt").guiText.text;
		Do("wait 5 tap More_BT");
		Assert.Equal(shown, GameObject.Find("Timertxt").guiText.text);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Obj("GunView").activeSelf);
		Assert.Equal(1, Count("[url] market://search?q=pub:Sample Studio"));
		Do("tap CloseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Obj("PausePage").activeSelf);
		// A finger that begins on the pause button while another rests on the screen still pauses.
		Fingers(new Touch { fingerId = 0, position = new Vector2(300, 300), phase = TouchPhase.Stationary },
			new Touch { fingerId = 1, position = Obj("PuaseButton").guiTexture.GetScreenRect().center, phase = TouchPhase.Began });
		Assert.Equal(0, Time.timeScale);
		Do("tap CloseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Obj("PausePage").activeSelf);
		// Reset reloads Level1 from the pause page.
		Do("tap PuaseButton tap Reset wait 0.1");
		Assert.Equal(2, Count("[scene] Level1"));
		Do("wait 1 " + PauseHome);
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void TerrainIsPaintedPerLevelAndAgainOnSpace()
	{
		ToLevel(1);
		TerrainData data = Obj("Terrain").GetComponent<Terrain>().terrainData;
		// Level 1 paints every splat layer with grass and leaves detail layer 3 empty. Level 2
		// uses sand. Level 3 starts with no splats, and Space paints two.
		Assert.All(data.splatPrototypes, splat => Assert.Equal("grass", splat.texture.name));
		Assert.All(data.detailLayers[3].Cast<int>(), cell => Assert.Equal(0, cell));
		Do(PauseHome);
		ToLevel(2);
		data = Obj("Terrain").GetComponent<Terrain>().terrainData;
		Assert.All(data.splatPrototypes, splat => Assert.Equal("sand", splat.texture.name));
		Do(PauseHome);
		ToLevel(3);
		data = Obj("Terrain").GetComponent<Terrain>().terrainData;
		Assert.Empty(data.splatPrototypes);
		Do("key Space");
		Assert.Equal(2, data.splatPrototypes.Length);
	}

	[Fact]
	public void DinoAttackHidesAtStartAndShowsOnAttack()
	{
		ToLevel(1);
		Assert.False(Obj("DinoAttack").activeSelf);
		DinoAttack.mee.activeanim();
		Assert.True(Obj("DinoAttack").activeSelf);
	}

	[Fact]
	public void OnlyAnEnemyReachingTheTargetIsRemoved()
	{
		ToLevel(1);
		Do("reach Dino1");
		// Dino2 touches the target through its second collider, the one at index 1, and must stay;
		// only the Dino1 reach removes an enemy.
		Host.Trigger(Obj("Target"), Obj("Dino2").GetComponentsInChildren<Collider>()[1]);
		Do("wait 0.1");
		Assert.Null(GameObject.Find("Dino1"));
		Assert.NotNull(GameObject.Find("Dino2"));
	}

	[Fact]
	public void HealthStaysBetweenZeroAndTheMaximum()
	{
		ToLevel(2);
		FPSInputController player = Obj("Player").GetComponent<FPSInputController>();
		// The maximum health is 1, so adding 50 stops at 1 and removing 5 stops at 0.
		player.AddjustCurrentHealth(50);
		Assert.Equal(1, FPSInputController.health);
		player.AddjustCurrentHealth(-5);
		Assert.Equal(0, FPSInputController.health);
	}
}
