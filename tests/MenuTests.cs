/*
 * Walks the menus through scripted taps and waits: splash, menu, level select, gun upgrades with
 * buying, free cash, loading, in-app purchases, settings sound and share, the ad-page timer and
 * screen-width fitting. Tests set saved data with "pref" or static fields such as
 * MenuPage.Guncount before acting, then assert which buttons are on screen, what was printed and
 * what was saved. Purchases are completed by raising the billing manager's private success event
 * through reflection.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	const string Store = "[url] market://search?q=pub:Example Studio";

	[Fact]
	public void StartGoesThroughSplashToTheMenuWithTheSavedMoney()
	{
		Do("pref totmoney 1234 wait 1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal("1234", GameObject.Find("MoneyTxt").guiText.text);
		LoadXML.promoImage = new Texture2D();
		LoadXML.imgLinkTo = "promo";
		Host.Start("Splash");
		Do("wait 5");
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Tap(new Vector2(640, 400));
		Assert.Equal(1, Count("[url] promo"));
		// The point 85 by 35 pixels in from the screen's far corner leaves the splash, while a tap
		// in the middle opens the promo link.
		Host.Tap(new Vector2(Screen.width - 85, Screen.height - 35));
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsOpenTheirScreensAndHomeReturns()
	{
		Do("wait 2 tap MenuPlay wait 2");
		Assert.True(OnScreen("level1"));
		Assert.False(OnScreen("MenuPlay"));
		Do("tap SlvlMoreGames tap SlvlHome wait 2 tap MenuSet wait 2");
		Assert.True(OnScreen("SetSoundOn"));
		Do("tap SetMoreGames tap SetHome wait 2 tap MenuUpg wait 2");
		Assert.True(OnScreen("Gun1"));
		// Each of the four more-games buttons opens the store once: level select, settings,
		// upgrades and the menu's own. The menu's button leaves the menu on screen.
		Do("tap UGMoreGames tap UGHome wait 2 tap MenuMg");
		Assert.True(OnScreen("MenuPlay"));
		Assert.False(OnScreen("UGHome") || OnScreen("SetHome") || OnScreen("SlvlHome"));
		Assert.Equal(4, Count(Store));
	}

	[Fact]
	public void OnlyUnlockedLevelsFadeInAndOpen()
	{
		// With two levels unlocked, level 2 is fully opaque and level 3 is at half alpha. Tapping
		// level 3 does nothing, and tapping level 2 moves on to the guns and sets currentLevel to
		// 2.
		Do("pref LevelsUnlocked 2 wait 2 tap MenuPlay wait 2");
		Assert.Equal(1, Obj("level2").guiTexture.color.a);
		Assert.Equal(0.5f, Obj("level3").guiTexture.color.a);
		Do("tap level3 wait 2");
		Assert.True(OnScreen("level3"));
		Do("tap level2 wait 2");
		Assert.False(OnScreen("level2"));
		Assert.True(OnScreen("Gun1"));
		Assert.Equal(2, MenuPage.currentLevel);
	}

	[Fact]
	public void GunScreenMovesTheStripAndTheChosenGunIsTheLevelsGun()
	{
		// Next slides the gun strip to x -0.2 and Prev slides it back to 0.
		Do("pref GunNumber3 true wait 2 tap MenuUpg wait 2 tap UGNext wait 2");
		Assert.Equal(-0.2f, Obj("GunBtns").transform.position.x, 3);
		Do("tap UGPrew wait 2");
		Assert.Equal(0, Obj("GunBtns").transform.position.x, 3);
		Do("tap GunBtn2 wait 2 tap Gun2 wait 2");
		Assert.True(OnScreen("Gun2"));
		Do("tap GunBtn3 wait 2 tap Gun3 wait 2");
		// Guncount is zero-based, so choosing gun 3 stores 2.
		Assert.Equal(2, MenuPage.Guncount);
		Assert.Equal(1, Obj("LTbox").guiTexture.color.a);
		Do("tap LTPlay wait 2");
		Assert.True(Obj("GunModel3").activeSelf);
		Assert.False(Obj("GunModel1").activeSelf);
	}

	[Fact]
	public void GunOneAfterAnotherGunIsTheOneUsed()
	{
		MenuPage.Guncount = 2;
		Do("wait 2 tap MenuUpg wait 2 tap Gun1");
		// Tapping Gun1 resets a Guncount left over from an earlier choice to 0.
		Assert.Equal(0, MenuPage.Guncount);
	}

	[Fact]
	public void BuyingAGunNeedsItsCost()
	{
		// Guns 5, 4 and 3 are bought in that order for 41000 in all, which leaves 4499. That is
		// too little for gun 2, whose buy button stays.
		Do("pref totmoney 45499 wait 2 tap MenuUpg wait 2");
		foreach (int gun in new[] { 5, 4, 3, 2 })
			Do("tap GunBtn" + gun + " wait 2 tap Gun" + gun + "BuyBtn");
		Assert.Equal(4499, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("4499", Obj("MoneyTxt").guiText.text);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber3));
		Assert.False(Obj("Gun5Lock").activeSelf || Obj("Gun5Cost").activeSelf || Obj("Gun5BuyBtn").activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.True(Obj("Gun2BuyBtn").activeSelf);
	}

	[Fact]
	public void FreeCashBoxOpensAndGoesBackToTheGuns()
	{
		Do("wait 2 tap MenuUpg wait 2 tap UGFreeCash wait 2");
		Assert.True(OnScreen("FCBackBtn"));
		Assert.False(OnScreen("Gun1"));
		Do("tap FCBackBtn wait 2");
		Assert.True(OnScreen("Gun1"));
		Assert.False(OnScreen("FCBackBtn"));
	}

	[Fact]
	public void PlayGoesThroughLoadingToTheLevelAfterASecond()
	{
		Do("wait 2 tap MenuPlay wait 2 tap level1 wait 2 tap Gun1 wait 2 tap LTPlay wait 0.9");
		Assert.Equal("Loading", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	static void Paid(string product)
	{
		// Reads the private static purchase-success event and invokes it with a purchase of the
		// given product, as a completed billing flow would.
		FieldInfo raised = typeof(GoogleIABManager).GetField("purchaseSucceededEvent", BindingFlags.Static | BindingFlags.NonPublic);
		((Action<GooglePurchase>)raised.GetValue(null))(new GooglePurchase { productId = product });
	}

	[Fact]
	public void StoreAsksBillingAndUnlocksOnlyOnSuccess()
	{
		// Taps only log the billing requests. Nothing unlocks until a purchase succeeds.
		Do("wait 2 tap btn1 wait 0.1 tap btn1 wait 0.1 tap btn2 wait 0.1 tap btn3 wait 0.1");
		Assert.Equal(2, Count("Btn Click1"));
		Assert.Equal(1, Count("Btn Click3"));
		Assert.Equal("", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.True(Obj("btn1").activeSelf);
		Paid("com.valnofen.jurassicshooter.noads");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.False(Obj("btn1").activeSelf);
		// Unlocking all guns leaves the level count alone. Only the guns-and-levels product sets
		// it to 10.
		Paid("com.valnofen.jurassicshooter.unlockallguns");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber5));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Paid("com.valnofen.jurassicshooter.unlockallgunsandlevels");
		Assert.Equal(10, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void TimerCountsSecondsAndAdPagesRun()
	{
		Do("wait 2");
		int seconds = TestTimer.time1;
		Do("wait 3");
		// TestTimer.time1 counts whole seconds: three waited seconds add exactly 3.
		Assert.Equal(seconds + 3, TestTimer.time1);
		ToLevel(1);
		Do("tap PuaseButton");
		Assert.Equal(1, Count("ad: " + gameConfigs.MENU_page));
		Assert.Equal(1, Count("ad: " + gameConfigs.INGAME_page));
		// By the first pause, the level-fail ad page has run twice and each of the other pages
		// once.
		Assert.Equal(2, Count("ad: " + gameConfigs.LEVELFAIL_page));
	}

	[Fact]
	public void SettingsShareSharesTheGame()
	{
		Do("wait 2 tap MenuSet wait 2 tap SetFB");
		Assert.Equal(1, Count("share: the game"));
	}

	[Fact]
	public void SoundButtonMutesAndAMutedGameStaysSilentAfterPause()
	{
		Do("wait 2 tap MenuSet wait 2 tap SetSoundOn");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Do("tap SetSoundOn");
		Assert.Equal(1, AudioListener.volume);
		Do("tap SetSoundOn tap SetHome wait 2");
		ToLevel(1);
		// A mute chosen in settings survives a level's pause and close, which leave the volume at
		// 0 rather than 1.
		Do("tap PuaseButton tap CloseBtn");
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void FindAndFitScalesByScreenWidth()
	{
		Screen.width = 1920;
		Screen.height = 1200;
		ToLevel(1);
		Rect fitted = Obj("ShootingBtn").guiTexture.pixelInset;
		// At 1920 pixels wide, the shoot button is fitted to 192 by 192, a tenth of the width. The
		// health bar is fitted to a height of 48, a fortieth of the width.
		Assert.Equal(192, fitted.width, 3);
		Assert.Equal(192, fitted.height, 3);
		Assert.Equal(48, Obj("HealthBar").guiTexture.pixelInset.height, 3);
	}
}
