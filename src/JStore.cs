/*
 * Runs an in-app store screen on Google Play billing. Start hides the no-ads button if it was
 * already bought, then initializes billing and subscribes to its purchase and inventory events.
 * Update turns a left click on one of three button textures into a purchase request, and
 * onTimeclick blocks further requests until a success or failure event clears it. Successful
 * purchases and inventory results write unlock flags into PlayerPrefs, then call checkLocks to
 * re-hide the no-ads button.
 */
using UnityEngine;
using System.Collections.Generic;

public class JStore : MonoBehaviour {

	GUITexture Store_Text,noads,unlockguns,unlockgunslevels,Exit_BT;
	public GUITexture btn1,btn2,btn3;
	/// <summary>
	/// onTimeclick is set when a purchase request goes out and cleared by the success or failure
	/// handler; while it is set, Update ignores clicks.
	/// </summary>
	private bool onTimeclick,mgamesclicked;
	// Use this for initialization
	void Start ()
	{
		// Reads the stored no-ads flag so the button is already hidden before the player can click
		// it.
		checkLocks();
		{
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		onTimeclick = false;
		}
	}
	void checkLocks()
	{
		// Only the exact string "true" written by the purchase handlers hides the button; a
		// missing key or any other value leaves it active.
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true")
		{
			btn1.gameObject.SetActive(false);
		}
	}
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick = false;
		// These ids must match the ones passed to purchaseProduct in Update; an unmatched id
		// unlocks nothing but still clears onTimeclick.
		if(purchase.productId == "com.valnofen.jurassicshooter.noads")
		{	
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			btn1.gameObject.SetActive(false);

		}
		if(purchase.productId == "com.valnofen.jurassicshooter.unlockallguns")
		{	
		
			PlayerPrefs.SetString(gameEnum.GunNumber1,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
		}
		if(purchase.productId == "com.valnofen.jurassicshooter.unlockallgunsandlevels")
		{	
		
			PlayerPrefs.SetString(gameEnum.GunNumber1,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
			PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
			// This bundle also stores LevelsUnlocked as an int of 10, unlike the string flags used
			// for guns.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
		}
		checkLocks();
	}

	void purchaseFailedEvent( string error ,int ttt)
	{
		// Clearing the flag lets the player click a store button again after a failed purchase.
		onTimeclick = false;
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		// Each owned product in the inventory reapplies the same unlocks as a fresh purchase, so
		// flags are rewritten from the store's records.
		foreach (var item in purchases)
		{
			if(item.productId == "com.valnofen.jurassicshooter.noads")
			{	
			
				PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
				btn1.gameObject.SetActive(false);

			}
			if(item.productId == "com.valnofen.jurassicshooter.unlockallguns")
			{	
			
				PlayerPrefs.SetString(gameEnum.GunNumber1,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
			}
			if(item.productId == "com.valnofen.jurassicshooter.unlockallgunsandlevels")
			{	
			
				PlayerPrefs.SetString(gameEnum.GunNumber1,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
				PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
			}
		}			
				checkLocks();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Clicks are skipped while the more-games view is showing.
			if(!WebViewTest.ismoreGamesShowing)
			{
				// The mouse position is compared with each texture's screen rectangle; once one
				// button sets onTimeclick, the later checks in the same frame fail, so a click
				// starts at most one purchase.
				if(btn1.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick)
				{
					Debug.Log("Btn Click1");
					GoogleIAB.purchaseProduct("com.valnofen.jurassicshooter.noads", "payload that gets stored and returned");
					onTimeclick = true;
				}
				if(btn2.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick)
				{
					Debug.Log("Btn Click2");
					GoogleIAB.purchaseProduct("com.valnofen.jurassicshooter.unlockallguns", "payload that gets stored and returned");
					onTimeclick = true;
				}
				if(btn3.GetScreenRect().Contains(Input.mousePosition) && !onTimeclick)
				{
					Debug.Log("Btn Click3");
					GoogleIAB.purchaseProduct("com.valnofen.jurassicshooter.unlockallgunsandlevels", "payload that gets stored and returned");
					onTimeclick = true;
				}
			}
		}
	}
}
