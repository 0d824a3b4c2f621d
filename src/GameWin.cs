/*
 * Runs the end-of-level screen. Start advances MenuPage.currentLevel and raises the saved unlock
 * count if needed. It then adds the level score from a table, a random time bonus and the head
 * score to the running total, and shows the four values in GUIText labels. The panels slide in
 * with iTween, and every child GUITexture is resized to the screen. Update sends each click to
 * clickcontrol, where the Home button goes back through the Loading scene to MenuPage.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {


	public GameObject menu;
	GUITexture[] menutextures;
	GUITexture[] setingtexturs;
	GUITexture[] allscreens;
	GameObject menufootmain,menufootdown;
	public GameObject menuBtnmain,menuBtndown;
	public GameObject menuTopmain,menuToptop;
	public GameObject menuFBmain,menuFBdown;
	
	float xval,xdashval,ydashval,zval;
	bool menuactive;
	bool setingactive;
	
	GUIText lvlScoretxt, timeScoretxt, headScoretxt,totalScoretxt;
	/// <summary>
	/// The table is read at currentLevel-2 after the increment in Start, so entry 0 belongs to
	/// finishing level 1. For example, finishing level 3 makes currentLevel 4 and reads index 2,
	/// giving 4000. A currentLevel above 11 would index past the ten entries.
	/// </summary>
	int[] LevelScore = new int[]{500,1000,4000,3000, 4000, 5000, 5000, 6000, 8000, 10000};
	public Camera cam;
	Vector3 menucamrotate = new Vector3(3.271317f,41.04927f,0.2318726f);
	
	// Use this for initialization
	void Start () {
		
		menutextures = this.menu.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture> ();
		menufootmain = GameObject.Find("Menufootmainposs");
		menufootdown = GameObject.Find("Menufootdownposs");
		// This runs first, so the unlock check and the score lookup below both use the next
		// level's number.
		MenuPage.currentLevel++;

		// The stored unlock count is only ever raised, so replaying an earlier level keeps later
		// ones unlocked. PlayerPrefs.GetInt returns 0 when the key is missing.
		if (MenuPage.currentLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)) {
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, MenuPage.currentLevel);
		}

		MenuPage.lvlScore = LevelScore[MenuPage.currentLevel-2];
		// The integer overload excludes the upper bound, so the bonus is between 100 and 499.
		MenuPage.TimeScore = UnityEngine.Random.Range (100,500);
		// TotalScore keeps adding up across levels. HeadScore is added as it stands and is not
		// reset here.
		MenuPage.TotalScore = MenuPage.TotalScore+MenuPage.lvlScore+MenuPage.TimeScore+MenuPage.HeadScore;
		
		print("levels score.... : " + MenuPage.TotalScore);
		
		lvlScoretxt = GameObject.Find ("LevelScoretxt").guiText;
		// Font size follows screen width, so a 1280-wide screen gives 32.
		lvlScoretxt.fontSize = Screen.width/40;
		lvlScoretxt.text = "" + MenuPage.lvlScore;
		headScoretxt = GameObject.Find ("HeadScoretxt").guiText;
		headScoretxt.fontSize = Screen.width/40;
		headScoretxt.text = "" + MenuPage.HeadScore;
		timeScoretxt = GameObject.Find ("TimeBonusScoretxt").guiText;
		timeScoretxt.fontSize = Screen.width/40;
		timeScoretxt.text = "" + MenuPage.TimeScore;
		totalScoretxt = GameObject.Find ("TotalScoretxt").guiText;
		totalScoretxt.fontSize = Screen.width/40;
		totalScoretxt.text = "" + MenuPage.TotalScore;

		LevelCompleteIn();
		resolutionIndependent();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0)){
			clickcontrol(Input.mousePosition);
			
		}
		
	}
	
	/// <summary>
	/// Each button is looked up by name and hit-tested against the click's screen position every
	/// time the mouse is pressed.
	/// </summary>
	void clickcontrol(Vector2 position){
		


		// Achievements
		if (GameObject.Find("LCAchivments").guiTexture.GetScreenRect().Contains(position))
		{
		}





		// LeaderBoard
		if (GameObject.Find("LCLeaderBoard").guiTexture.GetScreenRect().Contains(position))
		{
		}

		// Menu
		if (GameObject.Find("LCHome").guiTexture.GetScreenRect().Contains(position))
		{
			// Clears fromSelectLevel and names MenuPage as the target before the Loading scene is
			// opened.
			MenuPage.fromSelectLevel = false;
			Loading.levelName = "MenuPage";
				Application.LoadLevel ("Loading");
		}

	}
	 
	/// <summary>
	/// Fades the two header texts to half alpha and moves the buttons to the marker objects'
	/// positions, with staggered delays from 0.6 to 0.8 seconds.
	/// </summary>
	void LevelCompleteIn(){
		
		menuactive = true;
		iTween.FadeTo (GameObject.Find ("LCScoretxt").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.8f, "delay", 0.5, "easytype", "easeInExpo"));
		iTween.FadeTo (GameObject.Find ("LCtxt").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.8f, "delay", 0.5, "easytype", "easeInExpo"));
		iTween.MoveTo (GameObject.Find ("LCScore").gameObject, iTween.Hash ("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCScore").gameObject, iTween.Hash ("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCScore").gameObject, iTween.Hash ("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCMoregames").gameObject, iTween.Hash ("y", menufootmain.transform.position.y, "time", 0.3f, "delay", 0.6, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCAchivments").gameObject, iTween.Hash ("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCLeaderBoard").gameObject, iTween.Hash ("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.8, "easytype", "easeOutQuart"));
		iTween.MoveTo (GameObject.Find ("LCHome").gameObject, iTween.Hash ("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.8, "easytype", "easeOutQuart"));
		
	}
	
	/// <summary>
	/// Reverses the entry: fades the texts to 0 and moves the buttons to the menufootdown and
	/// menuToptop marker positions.
	/// </summary>
	void LevelCompleteOut(){
		
		menuactive = false;
		iTween.FadeTo (GameObject.Find ("LCScoretxt").gameObject, iTween.Hash ("alpha", 0, "time", 0.5f, "delay", 0.01, "easytype", "easeOutExpo"));
		iTween.FadeTo (GameObject.Find ("LCtxt").gameObject, iTween.Hash ("alpha", 0, "time", 0.5f, "delay", 0.01, "easytype", "easeOutExpo"));		
		iTween.MoveTo (GameObject.Find ("LCMoregames").gameObject, iTween.Hash ("y", menufootdown.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
		iTween.MoveTo (GameObject.Find ("LCAchivments").gameObject, iTween.Hash ("y", menuToptop.transform.position.y, "time", 0.6f, "delay", 0.01, "easetype", "easeInCubic"));
		iTween.MoveTo (GameObject.Find ("LCLeaderBoard").gameObject, iTween.Hash ("y", menuToptop.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
		iTween.MoveTo (GameObject.Find ("LCHome").gameObject, iTween.Hash ("y", menuToptop.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
		
	}
	
	/// <summary>
	/// Objects tagged bg are stretched to cover the whole screen. The others are scaled by
	/// Screen.width/1280, and the negative half offsets centre each inset on its transform.
	/// </summary>
	void resolutionIndependent(){
		
		foreach (GUITexture textes in allscreens) {
			if(textes.gameObject.tag != "bg"){
				buttoncalculations(textes.pixelInset.width,textes.pixelInset.height,1280,480);
				textes.pixelInset = new Rect (-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			else{
				textes.pixelInset = new Rect(-(Screen.width)/2,-(Screen.height)/2, Screen.width, Screen.height);
			}
		}
	}
	
	
	
	void xfun(float buttonwidth,float buttonheight){
		xval = (buttonwidth/buttonheight);
	}
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval = ((buttonwidth*minscreen)/pageres);
		
	}
	void ydashfun(float minscreen,float xdashval){
		ydashval = (minscreen/xdashval);
		
	}
	void zfun(){
		zval = xval * ydashval;
	}
	
	/// <summary>
	/// The results go into the fields xval to zval, which resolutionIndependent reads right after.
	/// For example, a 256x128 inset on a 1920-wide screen gives ydashval 5 and zval 10, so the
	/// inset is 384x192 at (-192,-96).
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
}
