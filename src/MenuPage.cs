/*
 * Runs the main menu scene: each left click is tested against named GUITexture buttons, and the
 * menu, settings, level select, gun select, free cash and level target panels are shown or hidden
 * by iTween fades and moves toward marker objects. Progress lives in PlayerPrefs (unlocked level
 * count, per-gun "true"/"false" strings, total money) and is mirrored in static fields that
 * outlast scene loads. Start caches buttons, writes default gun flags, restores money and rescales
 * every texture once. The usual path runs Play, level, gun, then LTPlay, which sets
 * Loading.levelName and loads the Loading scene.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour
{
	/// <summary>
	/// Level chosen in level select, 1 to 10. Start resets it to 1, and LTPlay turns it into a
	/// scene name, so 3 becomes "level3".
	/// </summary>
	public static int currentLevel = 1;
	/// <summary>
	/// When true at Start, the menu opens straight on level select instead of the main buttons.
	/// Start clears it, so it applies to a single scene load.
	/// </summary>
	public static bool fromSelectLevel = false;
	
	public GameObject menu;
	public GameObject settings;
	
	private GUITexture[] menutextures;
	private GUITexture[] setingtexturs;	
	/// <summary>
	/// Every GUITexture under this object, collected in Start and rescaled by
	/// resolutionIndependent.
	/// </summary>
	private GUITexture[] allscreens;
	
	/// <summary>
	/// Marker objects found by name in Start. Their y positions are the on-screen and off-screen
	/// targets for the bottom menu buttons.
	/// </summary>
	private GameObject menufootmain;
	private GameObject menufootdown;
	public GameObject setingcamposs;
	public GameObject menucamposs;
	
	/// <summary>
	/// Prev and next arrows of the gun-button strip. They are cached in Start because SelectGunIn
	/// deactivates one of them, and GameObject.Find cannot find inactive objects.
	/// </summary>
	private GameObject ugPrewBtn;
	private GameObject ugNextBtn;
	
	/// <summary>
	/// Marker objects that work in pairs. A "main" one gives the on-screen target coordinate, and
	/// its partner (down, top or right) gives the off-screen one. The in/out tween methods read
	/// them through transform.position.
	/// </summary>
	public 	GameObject menuBtnmain;
	public 	GameObject menuBtndown;
	public 	GameObject menuTopmain;
	public 	GameObject menuToptop;
	public	GameObject settingsbuttonmain;
	public 	GameObject settingsbuttonright;
	public	GameObject setSocialBtnMain;
	public 	GameObject setSocialBtntop;
	public	GameObject slvlBtnMain;
	public 	GameObject slvlBtntop;
	
	public	GameObject ugBtnMainPos;
	public 	GameObject ugBtnRightPos;
	public 	GameObject ugGunBtnMainPos;
	public 	GameObject ugGunBtnRightPos;
	public 	GameObject gunMainPos;
	public 	GameObject gunRightPos;
	public 	GameObject stoBuyBtnMainPos;
	public 	GameObject stoBuyBtnRightPos;
	public	GameObject LTBtnMainPos;
	public 	GameObject LTBtnRightPos;
	
	/// <summary>
	/// Intermediate results of buttoncalculations. xfun, xdashfun, ydashfun and zfun write them in
	/// that order, and resolutionIndependent reads them.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	
	private bool menuactive;
	private bool setingactive;
	
	Vector3 menucamrotate=new Vector3(3.271317f,41.04927f,0.2318726f);		
	public static int GununlockCount;
	
	//HighScoreX
	public static int lvlScore;
	public static int TimeScore;
	public static int HeadScore;
	
	//Money
	public static int Guncount=0;	
	public static int TotalScore=50000;
	/// <summary>
	/// Price per gun by index, so GunCost[2] = 9500 is gun 3. Index 0 is the starting gun and costs
	/// nothing.
	/// </summary>
	int[] GunCost=new int[]{0,4500,9500,13500,18000};
	/// <summary>
	/// Spendable money. It is loaded from the totmoney key in Start and written back after each
	/// purchase.
	/// </summary>
	public static int Money=0;
	GUIText moneyTxt;
	
	//----------Weapon
	public static bool[] UnlockAllGuns={true,false,false,false,false};
	public Camera cam;
	bool gunMoving=false;
	GameObject gunLock2,gunLock3,gunLock4,gunLock5;
	GameObject gunCost2,gunCost3,gunCost4,gunCost5;
	GameObject buyBtn2,buyBtn3,buyBtn4,buyBtn5;
	
	/// <summary>
	/// Incremented on each Start. Being static, it keeps counting across scene loads within one
	/// run.
	/// </summary>
	public static int showedtimes;
	/// <summary>
	/// Set by the first press of the free-cash like, share or download button, and reset by Start.
	/// </summary>
	bool onTimeclick;
	bool isnoads,isgunsunlocked,isgunsnlevelsunlocked;
	
	//----------- More Games Buttons.
	public GUITexture moreGame1Gui;
	public GUITexture moreGame2Gui;
	public GUITexture moreGame3Gui;
	public GUITexture moreGame4Gui;
	
	//----------------------------------------------------------------------------
	
	
	void Awake ()
	{
		// gameConfigs.mee is tested with Unity's object truthiness, so runActions is skipped when
		// that instance is absent or destroyed.
		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions (gameConfigs.MENU_page);
		}
	
	}
	// Use this for initialization
	void Start () 
	{
		onTimeclick=false;
		// checkLocks runs before the default gun flags are written below. A missing key reads as
		// an empty string there, which leaves the matching flags false.
		checkLocks();
		showedtimes ++;
		currentLevel=1;
		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();	
		setingtexturs = settings.transform.GetComponentsInChildren<GUITexture>();	
		allscreens = transform.GetComponentsInChildren<GUITexture>();	
		
		menufootmain=GameObject.Find("Menufootmainposs");
		menufootdown=GameObject.Find("Menufootdownposs");
		
		ugPrewBtn=GameObject.Find("UGPrew");
		ugNextBtn=GameObject.Find("UGNext");
		
		// These lookups run while the lock, cost and buy objects are still active. GameObject.Find
		// skips inactive objects, so the lookups must come before the SetActive(false) calls
		// further down.
		gunLock2=GameObject.Find("Gun2Lock");
		gunLock3=GameObject.Find("Gun3Lock");
		gunLock4=GameObject.Find("Gun4Lock");
		gunLock5=GameObject.Find("Gun5Lock");
		
		gunCost2=GameObject.Find("Gun2Cost");
		gunCost3=GameObject.Find("Gun3Cost");
		gunCost4=GameObject.Find("Gun4Cost");
		gunCost5=GameObject.Find("Gun5Cost");
		
		buyBtn2=GameObject.Find("Gun2BuyBtn");
		buyBtn3=GameObject.Find("Gun3BuyBtn");
		buyBtn4=GameObject.Find("Gun4BuyBtn");
		buyBtn5=GameObject.Find("Gun5BuyBtn");
	
		
		
		if(fromSelectLevel){
			fromSelectLevel=false;
			SelectLvlIn();	
		}else{
			menuin();	
		}
			
		// Level 1 gets no fade here. Level n fades to full alpha when the stored unlocked count is
		// at least n, so a stored 4 fades levels 2, 3 and 4. GetInt returns 0 for a missing key,
		// so on first run none of these fire.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>= 2) {
			iTween.FadeTo (GameObject.Find ("level2").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 3) {
			iTween.FadeTo (GameObject.Find ("level3").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 4) {
			iTween.FadeTo (GameObject.Find ("level4").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 5) {
			iTween.FadeTo (GameObject.Find ("level5").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 6) {
			iTween.FadeTo (GameObject.Find ("level6").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 7) {
			iTween.FadeTo (GameObject.Find ("level7").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 8) {
			iTween.FadeTo (GameObject.Find ("level8").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 9) {
			iTween.FadeTo (GameObject.Find ("level9").gameObject, iTween.Hash ("alpha", 1));
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10) {
			iTween.FadeTo (GameObject.Find ("level10").gameObject, iTween.Hash ("alpha", 1));
		}
		
		// Missing keys for guns 2 to 5 are set to "false", so the ownership checks below compare
		// against a defined value. Gun 1 gets no default here; it is written as "true" when first
		// selected.
		if (!PlayerPrefs.HasKey(gameEnum.GunNumber2)) {
			PlayerPrefs.SetString (gameEnum.GunNumber2, "false");
		}
        if (!PlayerPrefs.HasKey (gameEnum.GunNumber3)) {
			PlayerPrefs.SetString (gameEnum.GunNumber3, "false");
		}
		if (!PlayerPrefs.HasKey (gameEnum.GunNumber4)) {
			PlayerPrefs.SetString (gameEnum.GunNumber4, "false");
		}
		if (!PlayerPrefs.HasKey (gameEnum.GunNumber5)) {
			PlayerPrefs.SetString (gameEnum.GunNumber5, "false");
		}
		if (PlayerPrefs.GetString (gameEnum.GunNumber1) == "true")
        {
			UnlockAllGuns[0]=true;
		}
		// An owned gun loses its lock, price and buy button. UnlockAllGuns is not updated here;
		// only the visuals change.
		if (PlayerPrefs.GetString (gameEnum.GunNumber2) == "true") {
			gunLock2.SetActive(false);
			gunCost2.SetActive(false);
			buyBtn2.SetActive(false);
		}
		if (PlayerPrefs.GetString (gameEnum.GunNumber3) == "true") {
			gunLock3.SetActive(false);
			gunCost3.SetActive(false);
			buyBtn3.SetActive(false);
		}	
		if (PlayerPrefs.GetString (gameEnum.GunNumber4) == "true") {
			gunLock4.SetActive(false);
			gunCost4.SetActive(false);
			buyBtn4.SetActive(false);
		}	
		if (PlayerPrefs.GetString (gameEnum.GunNumber5) == "true") {
			gunLock5.SetActive(false);
			gunCost5.SetActive(false);
			buyBtn5.SetActive(false);
		}
		
		
		// Money is reread from PlayerPrefs on every menu load, replacing whatever the static held.
		// A missing key gives 0.
		Money=PlayerPrefs.GetInt(gameEnum.totmoney);	
		moneyTxt = GameObject.Find ("MoneyTxt").guiText;
		// Font size follows screen width by integer division, e.g. 1280 / 35 = 36.
		moneyTxt.fontSize =Screen.width/35;
		moneyTxt.text=""+Money;
		
		// Called once per menu load. It scales from each texture's current inset, so a second call
		// would scale the already scaled size again.
		resolutionIndependent();
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// Only the frame in which the left button goes down is handled, so holding the button does
		// not repeat actions.
		if(Input.GetMouseButtonDown (0))
		{
			// clickcontrol runs first, so a panel change and a more-games link can both fire on
			// one click if their rects overlap.
			clickcontrol(Input.mousePosition);
			
			// More Games buttons
			if(moreGame1Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
			{
				print ("pmg1");
				Application.OpenURL ("market://search?q=pub:Example Studio");
			}
			if(moreGame2Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
			{
				print ("pmg2");
				Application.OpenURL ("market://search?q=pub:Example Studio");
			}
			if(moreGame3Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
			{
				print ("pmg3");
				Application.OpenURL ("market://search?q=pub:Example Studio");
			}
			if(moreGame4Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
			{
				print ("pmg4");
				Application.OpenURL ("market://search?q=pub:Example Studio");
			}
		}	
	}
	

	//click event functions...........
	void clickcontrol(Vector2 position)
	{
		// Every button has its own if rather than else-if, and each GameObject.Find runs afresh
		// per click. A click inside overlapping rects triggers every matching branch, in the order
		// written here.
		if(GameObject.Find("MenuPlay").guiTexture.GetScreenRect().Contains(position))
		{
			menuout();
			SelectLvlIn();	
		}	
		if(GameObject.Find("MenuSet").guiTexture.GetScreenRect().Contains(position))
		{
			settingsin();
			menuout();
		}
		if(GameObject.Find("MenuUpg").guiTexture.GetScreenRect().Contains(position))
		{			
			SelectGunIn();
			menuout();
		}
		// Sharing goes through GameConfigs2015.mee, unlike the gameConfigs.mee calls elsewhere in
		// this class.
		if(GameObject.Find("SetFB").guiTexture.GetScreenRect().Contains(position))//fb btn
		{
			GameConfigs2015.mee.Share();
		}
		// The achievements and leaderboard buttons are hit-tested but trigger nothing here.
		if(GameObject.Find("MenuAchivments").guiTexture.GetScreenRect().Contains(position))
		{
		}
		if(GameObject.Find("MenuLeaderBoard").guiTexture.GetScreenRect().Contains(position))
		{
		}
		if(GameObject.Find("SetHome").guiTexture.GetScreenRect().Contains(position))
		{
			settingsout();
			menuin();
		}
		// Leaving free cash returns to gun select, the panel that UGFreeCash opened it from.
		if(GameObject.Find("FCBackBtn").guiTexture.GetScreenRect().Contains(position))
		{
			freeCashOut();
			SelectGunIn();			
		}
		if(GameObject.Find("SlvlHome").guiTexture.GetScreenRect().Contains(position))
		{
			SelectLvlOut();
			menuin();
		}

		// Picking a level stores it and swaps level select for gun select. Level 1 needs no unlock
		// check. Level n requires the stored unlocked count to be at least n, matching the fade-in
		// done in Start.
		if(GameObject.Find("level1").guiTexture.GetScreenRect().Contains(position))
		{
			currentLevel=1;
			SelectGunIn();			
			SelectLvlOut();
		}
		if((GameObject.Find ("level2").guiTexture.GetScreenRect ().Contains (position)) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 2) {
				currentLevel = 2;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level3").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 3) {
				currentLevel = 3;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level4").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 4) {
				currentLevel = 4;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level5").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 5) {
						currentLevel = 5;
						SelectGunIn ();
						SelectLvlOut ();
				}
		if (GameObject.Find ("level6").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 6) {
				currentLevel = 6;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level7").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 7) {
				currentLevel = 7;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level8").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 8) {
				currentLevel = 8;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level9").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 9) {
				currentLevel = 9;
				SelectGunIn ();
				SelectLvlOut ();
		}
		if (GameObject.Find ("level10").guiTexture.GetScreenRect ().Contains (position) && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10) {
				currentLevel = 10;
				SelectGunIn ();
				SelectLvlOut ();
		}

		if(GameObject.Find("UGHome").guiTexture.GetScreenRect().Contains(position))
		{
			SelectGunOut();
			menuin();
		}	
		// Free cash replaces gun select; its FCBackBtn branch brings gun select back.
		if(GameObject.Find("UGFreeCash").guiTexture.GetScreenRect().Contains(position))
		{
			freeCashIn();
			SelectGunOut();			
		}
		// The activeInHierarchy test means only the visible arrow responds, even though the cached
		// inactive one still has a rect. Prev slides the strip back to ugGunBtnMainPos and swaps
		// in the next arrow.
		if(ugPrewBtn.guiTexture.GetScreenRect().Contains(position) && ugPrewBtn.activeInHierarchy==true)
		{
			print ("prew btn click event.......");
			ugNextBtn.SetActive(true);
			ugPrewBtn.SetActive(false);
			iTween.MoveTo(GameObject.Find("GunBtns").gameObject,iTween.Hash("x",ugGunBtnMainPos.transform.position.x,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
		// Next slides the gun-button strip to ugGunBtnRightPos and swaps in the prev arrow.
		if(ugNextBtn.guiTexture.GetScreenRect().Contains(position) && ugNextBtn.activeInHierarchy==true)
		{
			print ("next btn click event.......");
			ugPrewBtn.SetActive(true);
			ugNextBtn.SetActive(false);
			iTween.MoveTo(GameObject.Find("GunBtns").gameObject,iTween.Hash("x",ugGunBtnRightPos.transform.position.x,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
		
		// Each gun button slides UGGuns to x = -(gun index), so GunBtn3 (index 2) moves it to x =
		// -2. These are absolute world x values, not offsets.
		if(GameObject.Find("GunBtn1").guiTexture.GetScreenRect().Contains(position) && GameObject.Find("GunBtn1").activeInHierarchy==true)
		{
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",0,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
				
		if(GameObject.Find("GunBtn2").guiTexture.GetScreenRect().Contains(position)&& GameObject.Find("GunBtn2").activeInHierarchy==true)
		{
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",-1,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
		if(GameObject.Find("GunBtn3").guiTexture.GetScreenRect().Contains(position)&& GameObject.Find("GunBtn3").activeInHierarchy==true)
		{
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",-2,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
		if(GameObject.Find("GunBtn4").guiTexture.GetScreenRect().Contains(position)&& GameObject.Find("GunBtn4").activeInHierarchy==true)
		{
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",-3,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}
		if(GameObject.Find("GunBtn5").guiTexture.GetScreenRect().Contains(position)&& GameObject.Find("GunBtn5").activeInHierarchy==true)
		{
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",-4,"time",1,"delay",0.1,"easytype",iTween.EaseType.easeOutQuart));
		}		
		// Selecting a gun stores its index (0 to 4) in Guncount, then opens the level-target panel
		// for currentLevel. Gun 1 can always be picked and records itself as owned. Guns 2 to 5
		// need their PlayerPrefs flag to be "true".
		if(GameObject.Find("Gun1").guiTexture.GetScreenRect().Contains(position))
		{			
			Guncount=0;
			PlayerPrefs.SetString(gameEnum.GunNumber1,"true");			
			levelTargetIn();
			SelectGunOut();
		}
		if(GameObject.Find("Gun2").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(gameEnum.GunNumber2)=="true")
		{
			Guncount=1;
			UnlockAllGuns[1] = true;
			levelTargetIn();
			SelectGunOut();
		}
		if(GameObject.Find("Gun3").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(gameEnum.GunNumber3)=="true")
		{
			Guncount=2;
			UnlockAllGuns[2] = true;
			levelTargetIn();
			SelectGunOut();
		}
		if(GameObject.Find("Gun4").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(gameEnum.GunNumber4)=="true")
		{
			Guncount=3;
			UnlockAllGuns[3] = true;
			levelTargetIn();
			SelectGunOut();
		}
		if(GameObject.Find("Gun5").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetString(gameEnum.GunNumber5)=="true")
		{
			Guncount=4;
			UnlockAllGuns[4] = true;
			levelTargetIn();
			SelectGunOut();
		}
		
		// A purchase needs the buy button to be visible, enough Money, and the gun not yet owned.
		// Gun 2 checks ownership through its PlayerPrefs string; guns 3 to 5 check UnlockAllGuns.
		// Example: buying gun 2 at 4500 with 10000 leaves 5500, which is saved, read back and
		// shown.
		if(buyBtn2.guiTexture.GetScreenRect().Contains(position) && buyBtn2.activeInHierarchy==true)
		{
			// Weapon Two
			if(Money >= GunCost[1] && PlayerPrefs.GetString(gameEnum.GunNumber2)=="false")
			{
				Money -= GunCost[1];
				UnlockAllGuns[1] = true;
				
				PlayerPrefs.SetString(gameEnum.GunNumber2,"true");
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				// Reading the saved value back keeps Money and the displayed text equal to what
				// PlayerPrefs holds.
				Money=PlayerPrefs.GetInt(gameEnum.totmoney);
				moneyTxt.text=Money.ToString();
				
				// Hiding the buy button also blocks later clicks, because this branch checks
				// activeInHierarchy.
				gunLock2.SetActive(false);
				gunCost2.SetActive(false);
				buyBtn2.SetActive(false);
			}
			else 
			{
				print ("UnlockAllGuns : else ");	
			}
		}
		
		
		if(buyBtn3.guiTexture.GetScreenRect().Contains(position) && buyBtn3.activeInHierarchy==true)
		{
			// Weapon Three
			print (" ::::::::: " + UnlockAllGuns.Rank);
			if(UnlockAllGuns[2] == false && Money >= GunCost[2])
			{		
				// Same steps as gun 2, with ownership read from UnlockAllGuns[2]. Example: 10000
				// minus 9500 leaves 500.
				Money -= GunCost[2];
				UnlockAllGuns[2] = true;

				PlayerPrefs.SetString(gameEnum.GunNumber3,"true");
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				Money=PlayerPrefs.GetInt(gameEnum.totmoney);
				moneyTxt.text=Money.ToString();
				
				gunLock3.SetActive(false);
				gunCost3.SetActive(false);
				buyBtn3.SetActive(false);
			}
			else 
			{
				print ("UnlockAllGuns : else ");	
			}
		}
		
		if(buyBtn4.guiTexture.GetScreenRect().Contains(position) && buyBtn4.activeInHierarchy==true)
		{
			// Weapon Four
			print (" ::::::::: " + UnlockAllGuns.Rank);
			Debug.Log("btn final");
			if(UnlockAllGuns[3]==false && Money >= GunCost[3])
			{
				Money -= GunCost[3];
				UnlockAllGuns[3] = true;
				
				PlayerPrefs.SetString(gameEnum.GunNumber4,"true");
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				Money=PlayerPrefs.GetInt(gameEnum.totmoney);
				moneyTxt.text=Money.ToString();
				gunLock4.SetActive(false);
				gunCost4.SetActive(false);
				buyBtn4.SetActive(false);
			}
			else 
			{
				print ("UnlockAllGuns : else ");	
			}
		}
		
		if(buyBtn5.guiTexture.GetScreenRect().Contains(position) && buyBtn5.activeInHierarchy==true)
		{
			if(UnlockAllGuns[4]==false && Money >= GunCost[4])
			{
				Money -= GunCost[4];
				UnlockAllGuns[4] = true;
				
				PlayerPrefs.SetString(gameEnum.GunNumber5,"true");
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				Money=PlayerPrefs.GetInt(gameEnum.totmoney);
				moneyTxt.text=Money.ToString();
				gunLock5.SetActive(false);
				gunCost5.SetActive(false);
				buyBtn5.SetActive(false);
			}
			else 
			{
				print ("UnlockAllGuns : else ");	
			}
		}
		
		
		
		// LTPlay hides the target panel and passes the scene name through the static
		// Loading.levelName before loading the Loading scene. Example: currentLevel 7 gives
		// "level7".
		if(GameObject.Find("LTPlay").guiTexture.GetScreenRect().Contains(position) && GameObject.Find("LTPlay").activeInHierarchy==true)
		{
			levelTargetOut();
			
			Loading.levelName = "level" + currentLevel;
			Application.LoadLevel ("Loading");
        }

		
		// Like sets onTimeclick only on the first press. Share and download set it the same way
		// but log on every press.
		if(GameObject.Find("FCLikeBtn").guiTexture.GetScreenRect().Contains(position) && onTimeclick==false )
		{
			onTimeclick=true;
			Debug.Log("btn1");
		}
						
		if(GameObject.Find("FCShareBtn").guiTexture.GetScreenRect().Contains(position))
		{
			Debug.Log("btn2");
			if (onTimeclick==false)
			{
				onTimeclick=true;
			}
		}
		if(GameObject.Find("FCDownloadBtn").guiTexture.GetScreenRect().Contains(position))
		{
			Debug.Log("btn3");
			if(onTimeclick==false)
			{
				onTimeclick=true;
			}
		}
	}
	
	void Showadd()
    {
        // Scheduled by SelectLvlIn through Invoke, so it runs 1.2 s after level select opens. It
        // passes LEVELFAIL_page to runActions and calls hideGplusBar only when gameConfigs.mee
        // exists, and it logs either way.
        if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
			gameConfigs.mee.hideGplusBar();
        }
        Debug.Log("appodeal happened");
	}
	//Menu Functions
	void menuin()
	{
		// Slides the six main-menu buttons to their on-screen markers with staggered delays of 0.5
		// to 0.8 s. Exit tweens elsewhere use a 0.01 s delay, so the outgoing panel starts moving
		// before the incoming one arrives.
		menuactive=true;			
		iTween.MoveTo(GameObject.Find("MenuMg").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.3f,"delay",0.6,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("MenuUpg").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.6,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("MenuPlay").gameObject,iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.5,"easytype",iTween.EaseType.easeOutQuart));	
		iTween.MoveTo(GameObject.Find("MenuSet").gameObject,iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.8,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("MenuAchivments").gameObject,iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("MenuLeaderBoard").gameObject,iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.8,"easytype",iTween.EaseType.easeOutQuart));
	}

	void menuout()
	{
		menuactive=false;
		// Each button goes to the down or top marker paired with the one menuin used.
		iTween.MoveTo(GameObject.Find("MenuMg").gameObject,iTween.Hash("y",menufootdown.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("MenuUpg").gameObject,iTween.Hash("y",menufootdown.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("MenuPlay").gameObject,iTween.Hash("x",menuBtndown.transform.position.x,"time",0.8f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));	
		iTween.MoveTo(GameObject.Find("MenuSet").gameObject,iTween.Hash("x",menuBtndown.transform.position.x,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("MenuAchivments").gameObject,iTween.Hash("y",menuToptop.transform.position.y,"time",0.6f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("MenuLeaderBoard").gameObject,iTween.Hash("y",menuToptop.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void settingsin()
	{	
		// Fades the settings backdrop, logo and title to full alpha and slides its buttons in.
		// settingsout reverses each step with alpha 0 and the top or right markers.
		setingactive=true;		
		iTween.FadeTo(GameObject.Find("Setbox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("SetLogobox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("SetTitle").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject,iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("SetHome").gameObject,iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject,iTween.Hash("y",setSocialBtnMain.transform.position.y,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("SetFB").gameObject,iTween.Hash("y",setSocialBtnMain.transform.position.y,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
	}
	
	void settingsout()
	{
		setingactive=false;
		iTween.FadeTo(GameObject.Find("Setbox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("SetLogobox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("SetTitle").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(GameObject.Find("SetHome").gameObject,iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject,iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject,iTween.Hash("y",setSocialBtntop.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("SetFB").gameObject,iTween.Hash("y",setSocialBtntop.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void freeCashIn()
	{
		// The four free-cash boxes fade in and FCShareBtns slides to the stoBuyBtnMainPos height.
		// freeCashOut fades them out and sends the strip to stoBuyBtnRightPos.
		setingactive=true;
		iTween.FadeTo(GameObject.Find("FCbox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("FCLike").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("FCShare").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("FCDownload").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("FCShareBtns").gameObject,iTween.Hash("y",stoBuyBtnMainPos.transform.position.y,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
	}
	
	void freeCashOut()
	{
		setingactive=false;
		iTween.FadeTo(GameObject.Find("FCbox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("FCLike").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("FCShare").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("FCDownload").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(GameObject.Find("FCShareBtns").gameObject,iTween.Hash("y",stoBuyBtnRightPos.transform.position.y,"time",0.5f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void SelectLvlIn()
	{	
		// Showadd is invoked on a 1.2 s timer every time level select opens, including the direct
		// open from Start.
		Invoke("Showadd",1.2f);
		setingactive=true;
		iTween.FadeTo(GameObject.Find("Slvlbox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("SlvlTitle").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("Levels").gameObject,iTween.Hash("y",slvlBtnMain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("SlvlHome").gameObject,iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
	}
	
	void  SelectLvlOut()
	{
		setingactive=false;
		iTween.FadeTo(GameObject.Find("Slvlbox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("SlvlTitle").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(GameObject.Find("Levels").gameObject,iTween.Hash("y",slvlBtntop.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("SlvlHome").gameObject,iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}

	void SelectGunIn()
	{	
		// Opens gun select with 0.5 to 0.7 s delays. The arrows are reset so prev is hidden and
		// next shown, which matches the strip starting at ugGunBtnMainPos.
		setingactive=true;
		iTween.FadeTo(GameObject.Find("UGBox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("MoneyObj").gameObject,iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
		iTween.FadeTo(GameObject.Find("UGScore").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(GameObject.Find("UGTitle").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("GunBtns").gameObject,iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",gunMainPos.transform.position.x,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("UGHome").gameObject,iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(GameObject.Find("UGCashBtns").gameObject,iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.7,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(ugPrewBtn.gameObject,iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",1,"delay",0.6f,"easytype",iTween.EaseType.easeOutQuart));
		iTween.MoveTo(ugNextBtn.gameObject,iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",1,"delay",0.6f,"easytype",iTween.EaseType.easeOutQuart));
		ugPrewBtn.SetActive(false);
		ugNextBtn.SetActive(true);
	}
	
	void  SelectGunOut()
	{	
		setingactive=false;
		iTween.FadeTo(GameObject.Find("UGBox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(GameObject.Find("MoneyObj").gameObject,iTween.Hash("x",menuBtndown.transform.position.x,"time",0.6f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.FadeTo(GameObject.Find("UGScore").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.FadeTo(GameObject.Find("UGTitle").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		// Resets the strip's x as well as moving it off screen, so gun select reopens on the first
		// page of gun buttons.
		iTween.MoveTo(GameObject.Find("GunBtns").gameObject,iTween.Hash("x",ugGunBtnMainPos.transform.position.x,"y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("UGGuns").gameObject,iTween.Hash("x",gunRightPos.transform.position.x,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("UGHome").gameObject,iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GameObject.Find("UGCashBtns").gameObject,iTween.Hash("x",menuBtndown.transform.position.x,"time",0.6f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(ugPrewBtn.gameObject,iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
		iTween.MoveTo(ugNextBtn.gameObject,iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void levelTargetIn()
	{	
		setingactive=true;
		// Only the box for currentLevel fades in, along with the shared LTbox and the LTPlay
		// button. A level outside 1 to 10 would show only the shared parts.
		if(currentLevel==1) 
		{
			iTween.FadeTo(GameObject.Find("LTbox1").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==2) 
		{
			iTween.FadeTo(GameObject.Find("LTbox2").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==3) 
		{
			iTween.FadeTo(GameObject.Find("LTbox3").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==4) 
		{
			iTween.FadeTo(GameObject.Find("LTbox4").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==5) 
		{
			iTween.FadeTo(GameObject.Find("LTbox5").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==6) 
		{
			iTween.FadeTo(GameObject.Find("LTbox6").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==7) 
		{
			iTween.FadeTo(GameObject.Find("LTbox7").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==8) 
		{
			iTween.FadeTo(GameObject.Find("LTbox8").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==9) 
		{
			iTween.FadeTo(GameObject.Find("LTbox9").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}
		if(currentLevel==10) 
		{
			iTween.FadeTo(GameObject.Find("LTbox10").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		}		
		iTween.FadeTo(GameObject.Find("LTbox").gameObject,iTween.Hash("alpha",1,"time",0.6f,"delay",0.5,"easytype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("LTPlay").gameObject,iTween.Hash("x",LTBtnMainPos.transform.position.x,"time",0.8f,"delay",0.5f,"easytype",iTween.EaseType.easeOutQuart));
	}
	
	void levelTargetOut()
	{	
		setingactive=false;
		// Fades the same per-level box that levelTargetIn showed, so currentLevel must not change
		// between the two calls.
		if(currentLevel==1) 
		{
			iTween.FadeTo(GameObject.Find("LTbox1").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==2) 
		{
			iTween.FadeTo(GameObject.Find("LTbox2").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==3) 
		{
			iTween.FadeTo(GameObject.Find("LTbox3").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==4) 
		{
			iTween.FadeTo(GameObject.Find("LTbox4").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==5) 
		{
			iTween.FadeTo(GameObject.Find("LTbox5").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==6) 
		{
			iTween.FadeTo(GameObject.Find("LTbox6").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==7) 
		{
			iTween.FadeTo(GameObject.Find("LTbox7").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==8) 
		{
			iTween.FadeTo(GameObject.Find("LTbox8").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==9) 
		{
			iTween.FadeTo(GameObject.Find("LTbox9").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		if(currentLevel==10) 
		{
			iTween.FadeTo(GameObject.Find("LTbox10").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		}
		iTween.FadeTo(GameObject.Find("LTbox").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easytype",iTween.EaseType.easeInOutQuart));
		iTween.MoveTo(GameObject.Find("LTPlay").gameObject,iTween.Hash("x",LTBtnRightPos.transform.position.x,"time",0.7f,"delay",0.01,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void checkLocks()
	{
		// Reads purchase state into three flags: no-ads, all five guns owned, and all guns owned
		// with exactly 10 levels unlocked. Each flag is only set true here, never cleared.
		if(PlayerPrefs.GetString(gameEnum.NoAds)=="true")
		{
			isnoads=true;
		}
		
		if(PlayerPrefs.GetString(gameEnum.GunNumber1)=="true" && PlayerPrefs.GetString(gameEnum.GunNumber2)=="true" && PlayerPrefs.GetString(gameEnum.GunNumber3)=="true"&& PlayerPrefs.GetString(gameEnum.GunNumber4)=="true"&& PlayerPrefs.GetString(gameEnum.GunNumber5)=="true")
		{
			isgunsunlocked=true;
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==10 && PlayerPrefs.GetString(gameEnum.GunNumber1)=="true" && PlayerPrefs.GetString(gameEnum.GunNumber2)=="true" && PlayerPrefs.GetString(gameEnum.GunNumber3)=="true"&& PlayerPrefs.GetString(gameEnum.GunNumber4)=="true"&& PlayerPrefs.GetString(gameEnum.GunNumber5)=="true")
		{
			isgunsnlevelsunlocked=true;
		}

	}
	
	void queryInventoryFailedEvent(string error)
	{
	
	}
	
	//button calculation variables-------------------------
	void resolutionIndependent ()
	{
		// Textures tagged "bg" are stretched to fill the screen. Every other texture keeps its
		// aspect ratio, is scaled by Screen.width / 1280, and is centred on its anchor by the
		// negative half-size offsets.
		foreach(GUITexture T in allscreens) 
		{	
			if(T.gameObject.tag!="bg")
			{
				// The 480 cancels out, leaving ydashval = 1280 / width and zval = 1280 / height.
				// Example: a 200 x 100 inset gives xval 2, xdashval 75, ydashval 6.4 and zval
				// 12.8, so on a 640-wide screen the new inset is 100 x 50 at (-50, -25).
				buttoncalculations(T.pixelInset.width,T.pixelInset.height,1280,480);			
				
				// Height is also divided from Screen.width rather than Screen.height, so each
				// button's proportions stay fixed whatever the screen's aspect ratio.
				T.pixelInset = new Rect(-(Screen.width/ydashval)/2,-(Screen.width /zval)/2,
										(Screen.width/ydashval), (Screen.width /zval));
			}
			else
			{			
				T.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,
										Screen.width, Screen.height);
			}
		}
		
	}
	
	void xfun(float buttonwidth,float buttonheight)
	{
		// Aspect ratio of the original button, e.g. 200 / 100 = 2.
		xval = buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		// Button width mapped from the 1280 reference onto the 480 one: 200 * 480 / 1280 = 75.
		xdashval = buttonwidth*minscreen/pageres;
	}
	
	void ydashfun(float minscreen,float xdashval)
	{
		// How many such buttons fit across the 480 reference: 480 / 75 = 6.4, which equals 1280 /
		// original width.
		ydashval = (minscreen)/xdashval;
	}
	
	void zfun()
	{
		// Needs xval and ydashval already set. 2 * 6.4 = 12.8, the Screen.width divisor that gives
		// the height.
		zval= xval*ydashval;
	}
	
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		// The four steps must run in this order, because each one reads fields written by the
		// steps before it.
		xfun(buttonwidth,buttonheight);	
		xdashfun(buttonwidth,pageres,minscreen);	
		ydashfun(minscreen,xdashval);	
		zfun();
	}
}
