/*
 * Turns touch and mouse input into player movement, aiming, jumping and gun actions, and runs the
 * in-game HUD: a countdown timer, a health bar, a kill-count label and a pause menu. Start finds
 * the GUI textures and hides HUD parts by level number. Each Update advances the timer. Unless the
 * game is paused, it also sends button touches to GunHanddle and drag input to FPSController. It
 * fails the level when time runs out. Static fields such as Gamepause, health and revtime share
 * this state with other scripts, and pausing sets Time.timeScale to 0, which also stops the timer.
 */
using UnityEngine;

[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
	private GunHanddle gunHanddle;
	private FPSController FPSmotor;

	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;

	public Texture2D ShootingBt;

	private GUITexture BulletReloadBtn;
	private GUITexture ShootingBtn;
	private GUITexture ZommingBtn;

	public GUITexture healthBar;
	private GUITexture closeButton;

	GUIStyle myStyle = new GUIStyle ();

	private GameObject GunView;

	private GameObject TargetMessage;

	private bool targetmsgbool;

	private GameObject PausePage;

	private GUITexture Pause_BG;
	private GUITexture Home_BT;
	private GUITexture Reset;
	private GUITexture More_BT;
	private GUITexture PuaseButton;
	private GUITexture Blackpatch;
	/// <summary>
	/// Shared pause flag. While it is true, Update skips all gameplay input and only the pause menu
	/// buttons respond.
	/// </summary>
	public static bool Gamepause;
	private GUITexture CloseBtn;
	private GUITexture timerpatch;

	public static GUITexture HealthBar;
	private GUITexture HealthSymbol;
	public static float helthper;
	public Font myFont;

	public static float initTime;
	int totalTime;
	string timstring;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds;

	string text;

	string TargetTxt;

	private GUITexture Targetpatch;

	float heathbarwidth;
	public static float health;
	int maxhealth;

	float buildTexPageWidth = 1280; //Keep it static please! dont change it anytime
	float buildTexPageHeight = 800; //Keep it static please! dont change it anytime


	int timer;
	/// <summary>
	/// Level length in seconds. revtime holds the seconds left and is clamped at zero by
	/// displayTime.
	/// </summary>
	public int time_to_complete;
	public static int revtime;
	public GUIText timertext;
	public static int startTime;


	void Start ()
	{

		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.INGAME_page);
		}

		timertext = GameObject.Find("Timertxt").guiText;

		timertext.fontSize=Screen.width/40;

		// Seeds the countdown so that a frame drawn before displayTime runs shows the full time,
		// and records the whole second the timer counts from.
		revtime = time_to_complete;
		startTime = (int)Time.time;

		HealthBar = GUIUtils.FindAndFit ("HealthBar");
		// Keeps the fitted full width of the health bar so Update can restore it on health levels.
		helthper = HealthBar.pixelInset.width;
		HealthSymbol = GUIUtils.FindAndFit ("healthsymbol");
		print ("Healthbar");

		Gamepause = false;
		Application.targetFrameRate = 60;
		// The left half of the screen drives movement and dragging. The shoot and zoom zones are
		// 200-pixel squares offset from the screen's top-right corner in pixel coordinates.
		touchMove = new TouchScreenVal (new Rect (0, 0, Screen.width / 2, Screen.height));
		touchAim = new TouchScreenVal (new Rect (Screen.width / 2, 0, Screen.width, Screen.height));
		touchShoot = new TouchScreenVal (new Rect (Screen.width-200, Screen.height-200, 200, 200));
		touchZoom = new TouchScreenVal (new Rect (Screen.width-400, Screen.height-200, 200, 200));

		BulletReloadBtn = GUIUtils.FindAndFit ("BulletReloadBtn");
		ShootingBtn = GUIUtils.FindAndFit ("ShootingBtn");
		ZommingBtn = GUIUtils.FindAndFit ("ZommingBtn");
		Blackpatch = GUIUtils.FindAndFit ("Blackpatch");

		Pause_BG = GameObject.Find ("Pause_BG").guiTexture;
		GuiTextureSizer (Pause_BG, 502.5f, 198.00002f);

		CloseBtn = GUIUtils.FindAndFit ("CloseBtn");
		Reset = GUIUtils.FindAndFit ("Reset");
		Home_BT = GUIUtils.FindAndFit ("Home_BT");
		More_BT = GUIUtils.FindAndFit ("More_BT");
		PuaseButton = GUIUtils.FindAndFit ("PuaseButton");
		PausePage = GameObject.Find ("PausePage");
		GunView = GameObject.Find ("GunView");

		PausePage.gameObject.SetActive (false);

		timerpatch = GUIUtils.FindAndFit ("timerpatch");

		Targetpatch = GUIUtils.FindAndFit ("Targetpatch");

		// Levels 1, 3, 6, 8 and 10 are kill-target levels and hide the health HUD; levels 2, 4, 5,
		// 7 and 9 hide the target patch instead.
		if (MenuPage.currentLevel == 1 || MenuPage.currentLevel == 3 || MenuPage.currentLevel == 6 || MenuPage.currentLevel == 8 || MenuPage.currentLevel == 10) {
			TargetTxt = "Target : ";
			HealthSymbol.gameObject.SetActive (false);
			HealthBar.gameObject.SetActive (false);
		}

		if (MenuPage.currentLevel == 2 || MenuPage.currentLevel == 4 || MenuPage.currentLevel == 5 || MenuPage.currentLevel == 7 || MenuPage.currentLevel == 9) {
			Targetpatch.gameObject.SetActive (false);

		}
	}

	void Awake ()
	{
		// Awake runs before Start and Update, so the motor and gun components exist before any
		// input is routed to them.
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle> ();
	}

	/// <summary>
	/// Adds adj to the shared health and clamps the result to the range 0 to maxhealth.
	/// </summary>
	public void AddjustCurrentHealth(int adj)
	{
		health += adj;
		if (health<0f)
			health = 0f;
		if (health>maxhealth)
			health= maxhealth;
		// When maxhealth is below 1, health has already been clamped to it; raising maxhealth to 1
		// keeps the division below from being by zero.
		if (maxhealth<1f)
			maxhealth=1;
		// Screen.width/6 is integer division. For example, on a 1280-wide screen at half health
		// this gives 213 * 0.5 = 106.5 pixels.
		heathbarwidth = (Screen.width/6)*(health/maxhealth);
	}

	void Update ()
	{
		displayTime ();

		if (LevelFail.islevelfail) {
			HealthBar.gameObject.SetActive (false);
			HealthSymbol.gameObject.SetActive (false);
			Targetpatch.gameObject.SetActive (false);
			timerpatch.gameObject.SetActive (false);
		}

		if (MenuPage.currentLevel == 2 || MenuPage.currentLevel == 4 || MenuPage.currentLevel == 5 || MenuPage.currentLevel == 7 || MenuPage.currentLevel == 9) {
			HealthBar.pixelInset = new Rect (0, 0, helthper, HealthBar.pixelInset.height);
			
		}

		AddjustCurrentHealth (0);

		// Mouse clicks and single-touch taps that Unity reports as mouse input go to the pause
		// menu handling in MovingControls.
		if (Input.GetMouseButtonDown (0)) {
		
			MovingControls (Input.mousePosition);
		}

		if (More_BT.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && Gamepause == true) {
			Debug.Log ("pru mg" );
			Application.OpenURL("market://search?q=pub:Sample Studio");   
		}

		if (Gamepause== false) 
		{
			Input.multiTouchEnabled= true;
			
			// For each touch that began this frame, the inner loop finds the entry with the same
			// fingerId and hit-tests its position against every button. Overlapping buttons can
			// all fire from one touch.
			foreach(Touch MovegesturesTouch in Input.touches)
			{     
				
				for (int i = 0; i < Input.touchCount; i++) 
				{
					
						if (MovegesturesTouch.phase == TouchPhase.Began && Input.GetTouch(i).fingerId == MovegesturesTouch.fingerId) 
						{
							if(ShootingBtn.GetScreenRect ().Contains(Input.GetTouch(i).position))
							{
								gunHanddle.Shoot ();
							}

							if(ZommingBtn.GetScreenRect ().Contains(Input.GetTouch(i).position))
							{
								gunHanddle.Zoom ();
							}

							if(BulletReloadBtn.GetScreenRect ().Contains(Input.GetTouch(i).position))
							{
								gunHanddle.Reload ();
							}

							// A touch on pause shows the pause page and stops time. Unlike the
							// click path in MovingControls, it leaves the volume and GunView
							// unchanged.
							if(PuaseButton.GetScreenRect ().Contains(Input.GetTouch(i).position))
							{
							Debug.Log ("pru pause");
								if (gameConfigs.mee) {
									gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
									gameConfigs.mee.hideGplusBar ();
								}
							
							PausePage.gameObject.SetActive (true);
							Time.timeScale=0;
							Gamepause = true;
							}
						}
						
					
					
				}
			}

			// Dragging in the movement zone aims, while holding it gives the move direction. The y
			// axis of the touch maps to forward on z.
			Vector2 axis = touchMove.OnDragDirection (true);
			FPSmotor.Aim (axis);
		
			Vector2 move = touchMove.OnTouchDirection (false);
			FPSmotor.Move(new Vector3 (move.x, 0, move.y));
			
			FPSmotor.Jump (Input.GetButton ("Jump"));
			if (touchShoot.OnTouchPress ()){

					gunHanddle.Shoot ();

			}
			if (touchZoom.OnTouchPress ()){

					gunHanddle.Zoom ();

			}
		}
		// Once the countdown reaches zero, the timer text is hidden, LevelFail is told the time
		// ran out, and Level_Fail is called again on each frame while revtime stays zero.
		if (revtime == 0) {
			timertext.enabled = false;
			LevelFail.TimeUp = true;
			LevelFail.mee.Level_Fail();
		}
	}

	void displayTime () {
		
		if (timertext != null) {
			// Adds the whole seconds that passed since the last frame. Because Time.time is
			// scaled, no time is added while timeScale is 0.
			timer += (int)Time.time - startTime;
			startTime=(int)Time.time;
			revtime = time_to_complete - timer;
			if(revtime<0)
			{
				revtime=0;
					print("timer zeroooo");
			}
			// Formats the remaining time as minutes and seconds. For example, 125 seconds left
			// gives "02:05".
			timertext.text = string.Format ("{0:00}:{1:00}", revtime/60, revtime%60);
			
		
		}
	}
	void OnGUI()
	{
		if (ShootingBt) {

						// The button is 15.8% of the screen height. On an 800-pixel screen it is
						// 126.4 pixels, placed 2.45 button widths right of centre and 0.478
						// heights below it.
						float btSize = 0.158f * Screen.height;
			
						GUI.DrawTexture (new Rect (Screen.width * 0.5f - (btSize * -2.45f), Screen.height * 0.5f - (btSize * -0.478f), btSize, btSize), ShootingBt);
				}

		if (MenuPage.currentLevel == 1 || MenuPage.currentLevel == 3 || MenuPage.currentLevel == 6)
		{
			if(!LevelFail.islevelfail)
				GUI.Label( new Rect(Screen.width / 1.15f,Screen.height/60f, Screen.width/3, Screen.height/3), ""+DinoTarget.dinokilled+" / "+DinoTarget.mee.BodyHitDie+"", myStyle);

		}

		if (MenuPage.currentLevel == 8  || MenuPage.currentLevel == 10)
		{
			if(!LevelFail.islevelfail)
				GUI.Label( new Rect(Screen.width / 1.15f,Screen.height/60f, Screen.width/3, Screen.height/3), ""+DinoTarget.DinoHeadDieCount+" / "+DinoTarget.mee.HeadHitDie+"", myStyle);

		}

		// The style is set after the labels are drawn, so it takes effect from the next OnGUI
		// call.
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.white;
		myStyle.fontSize=Screen.width/40;
		}

		void MovingControls(Vector2 position)
		{

		
			// Each menu button acts only in its pause state, so the same click cannot both close
			// and reopen the menu. Closing restores time and the gun view, and restores sound
			// unless mute.mute1 is set.
			if (CloseBtn.GetScreenRect().Contains(position) && Gamepause== true) {
		
				
				PausePage.gameObject.SetActive (false);
				Time.timeScale =1;
				Gamepause = false;
				GunView.SetActive (true);
			if(!mute.mute1)
				AudioListener.volume=1;

				}

				if (PuaseButton.GetScreenRect ().Contains (position) && Gamepause == false) {
			Debug.Log ("pause is presed" );

			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
				gameConfigs.mee.hideGplusBar();
			}
			// Stretches the black overlay over the whole screen behind the pause page.
			Blackpatch.guiTexture.pixelInset=new Rect (0,0,Screen.width,Screen.height);
				
						PausePage.gameObject.SetActive (true);
				
						Time.timeScale = 0;
				AudioListener.volume=0;
						Gamepause = true;
				GunView.SetActive (false);
				print ("PuaseButton..");
					}
			


				if (Reset.GetScreenRect ().Contains (position) && Gamepause == true) 
				{
					
					
						Time.timeScale = 1;
				if(!mute.mute1)
					AudioListener.volume=1;
						// Time must be unpaused before reloading. For example, level 3 reloads the
						// scene "Level3".
						Application.LoadLevel ("Level"+MenuPage.currentLevel);

				}

				if (Home_BT.GetScreenRect ().Contains (position) && Gamepause == true) 
				{
						Time.timeScale = 1;
					
						Gamepause = false;
			// Tells the Loading scene which scene to open next, then switches to it.
			Loading.levelName="MenuPage";
						Application.LoadLevel ("Loading");
				if(!mute.mute1)
					AudioListener.volume=1;
				}

		
		
		}

		void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
			
			// Scales a size given for the 1280x800 layout to the current screen. For example,
			// 502.5 wide on a 1920-pixel screen becomes 753.75 pixels.
			guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
			
			
		}
}
