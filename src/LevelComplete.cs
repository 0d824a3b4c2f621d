/*
 * Runs the level-complete screen. On Start it advances MenuPage.currentLevel, saves the unlock to
 * PlayerPrefs, adds the level, time and head scores to MenuPage's running total and money, and
 * writes the numbers into named GUIText objects. It then slides the screen's GUI objects in with
 * iTween, rescales every child GUITexture to the screen width, and schedules a possible video ad
 * through foradd. Update tests each left click against every button's screen rect and routes play
 * and home through the Loading scene via Loading.levelName. The rescale helpers share the xval,
 * xdashval, ydashval and zval fields, so they must run in the order buttoncalculations calls them.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public GameObject menu;
    GUITexture[] menutextures;
    GUITexture[] setingtexturs;
    GUITexture[] allscreens;
    GameObject menufootmain, menufootdown;
    public GameObject menuBtnmain, menuBtndown, menuTopmain, menuToptop;

    /// <summary>
    /// Scratch results of buttoncalculations, overwritten for each GUITexture and read straight
    /// after in resolutionIndependent.
    /// </summary>
    float xval;
    float xdashval;
    float ydashval;
    float zval;
    private Vector3 menucamrotate = new Vector3(3.271317f, 41.04927f, 0.2318726f);
    bool menuactive, setingactive;

    GUIText lvlScoretxt, timeScoretxt, headScoretxt, totalScoretxt, moneyTxt;

    public Camera cam;
    public GUITexture moregameGui, leadBoard, achGui, homeGui, playGui, fbsharGUi;

    /// <summary>
    /// Reward per completed level, indexed by currentLevel - 2 after Start's increment: finishing
    /// level 1 gives index 0 (500) and finishing level 10 gives index 9 (10000).
    /// </summary>
    int[] LevelScore = new int[] { 500, 1000, 4000, 3000, 4000, 5000, 5000, 6000, 8000, 10000 };

    void Start()
    {
        Debug.Log("levelComplete start");

        menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
        allscreens = transform.GetComponentsInChildren<GUITexture>();
        menufootmain = GameObject.Find("Menufootmainposs");
        menufootdown = GameObject.Find("Menufootdownposs");
        // Incremented first, so from here on currentLevel names the next level; the unlock check
        // and the LevelScore index both rely on that.
        MenuPage.currentLevel++;
        // Only raises the stored unlock, so replaying an earlier level never lowers it.
        if (MenuPage.currentLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, MenuPage.currentLevel);
        }

        MenuPage.lvlScore = LevelScore[MenuPage.currentLevel - 2];
        // Random.Range with ints excludes the upper bound, so the time bonus is 100 to 499.
        MenuPage.TimeScore = Random.Range(100, 500);
        // Example: finishing level 1 with HeadScore 200 and a TimeScore of 300 adds 500 + 300 +
        // 200 = 1000 to both TotalScore and Money; only Money is saved to PlayerPrefs here.
        MenuPage.TotalScore = MenuPage.TotalScore + MenuPage.lvlScore + MenuPage.TimeScore + MenuPage.HeadScore;
        MenuPage.Money = MenuPage.Money + MenuPage.lvlScore + MenuPage.TimeScore + MenuPage.HeadScore;
        PlayerPrefs.SetInt(gameEnum.totmoney, MenuPage.Money);

        lvlScoretxt = GameObject.Find("LevelScoretxt").guiText;
        // Font size follows screen width, e.g. 1280 pixels gives 32; the money text divides by 35,
        // so it comes out slightly larger.
        lvlScoretxt.fontSize = Screen.width / 40;
        lvlScoretxt.text = "" + MenuPage.lvlScore;
        headScoretxt = GameObject.Find("HeadScoretxt").guiText;
        headScoretxt.fontSize = Screen.width / 40;
        headScoretxt.text = "" + MenuPage.HeadScore;
        timeScoretxt = GameObject.Find("TimeBonusScoretxt").guiText;
        timeScoretxt.fontSize = Screen.width / 40;
        timeScoretxt.text = "" + MenuPage.TimeScore;
        totalScoretxt = GameObject.Find("TotalScoretxt").guiText;
        totalScoretxt.fontSize = Screen.width / 40;
        totalScoretxt.text = "" + MenuPage.TotalScore;
        moneyTxt = GameObject.Find("LCMoneyTxt").guiText;
        moneyTxt.fontSize = Screen.width / 35;
        moneyTxt.text = "" + MenuPage.Money;
        LevelCompleteIn();
        resolutionIndependent();
        if (MenuPage.currentLevel == 4)
        {
        }
        if (MenuPage.currentLevel == 6)
        {
        }
        if (MenuPage.currentLevel == 8)
        {
        }

        // A zero-delay Invoke schedules foradd instead of running it inside Start.
        Invoke("foradd", 0f);
    }
    void callUnlockAchievements()
    {
    }
    void foradd()
    {
        // An ad shows only when the NoAdsDone preference is not "true" and TestTimer has counted
        // at least 60; resetting the timer then makes the next ad wait another 60 ticks.
        if (PlayerPrefs.GetString(gameConfigs.NoAdsDone) != "true" && TestTimer.time1 >= 60)
        {
            GameConfigs2015.ShowVideoAd();
            TestTimer.instance.ResetTimer();
        }
        print(" pru lc add Came ");
    }

    void Update()
    {
        // Every button is tested on the same click, so overlapping rects would all fire;
        // clickcontrol gets the position last.
        if (Input.GetMouseButtonDown(0))
        {
            if (moregameGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                Debug.Log("p mg lc");
                Application.OpenURL("market://search?q=pub:Example Studio");
            }
            if (achGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
            }
            if (leadBoard.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
            }
            // Play and home both load the Loading scene with MenuPage as the target and differ
            // only in MenuPage.fromSelectLevel.
            if (playGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                MenuPage.fromSelectLevel = true;
                Loading.levelName = "MenuPage";
                Application.LoadLevel("Loading");
            }
            if (homeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                MenuPage.fromSelectLevel = false;
                Loading.levelName = "MenuPage";
                Application.LoadLevel("Loading");
            }
            if (fbsharGUi.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
            {
                Debug.Log("p share lc");
                GameConfigs2015.mee.Share();
            }

            clickcontrol(Input.mousePosition);
        }
    }

    void clickcontrol(Vector2 position)
    {
    }

    /// <summary>
    /// Fades in the two text objects and slides each named object to an anchor: x from menuBtnmain,
    /// y from menufootmain or menuTopmain. Delays of 0.5 to 0.8 s stagger the arrivals. Each object
    /// must exist under exactly this name for GameObject.Find to locate it.
    /// </summary>
    void LevelCompleteIn()
    {
        menuactive = true;

        iTween.FadeTo(GameObject.Find("LCScoretxt").gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.5, "easytype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("LCtxt").gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.5, "easytype", "easeInExpo"));

        iTween.MoveTo(GameObject.Find("LCScore").gameObject, iTween.Hash("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCMoregames").gameObject, iTween.Hash("y", menufootmain.transform.position.y, "time", 0.3f, "delay", 0.6, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCPlay").gameObject, iTween.Hash("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.5, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCShare").gameObject, iTween.Hash("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.8, "easytype", "easeOutQuart"));

        iTween.MoveTo(GameObject.Find("LCTotalScore").gameObject, iTween.Hash("x", menuBtnmain.transform.position.x, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCAchivments").gameObject, iTween.Hash("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.7, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCLeaderBoard").gameObject, iTween.Hash("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.8, "easytype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("LCHome").gameObject, iTween.Hash("y", menuTopmain.transform.position.y, "time", 0.8f, "delay", 0.8, "easytype", "easeOutQuart"));
    }

    /// <summary>
    /// Mirror of LevelCompleteIn: fades the texts to alpha 0 and sends the same objects to the
    /// menuBtndown, menufootdown and menuToptop anchors, with near-zero delay and shorter times.
    /// </summary>
    void LevelCompleteOut()
    {
        menuactive = false;
        iTween.FadeTo(GameObject.Find("LCScoretxt").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easytype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("LCtxt").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01, "easytype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("LCMoregames").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("LCPlay").gameObject, iTween.Hash("x", menuBtndown.transform.position.x, "time", 0.8f, "delay", 0.01, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("LCShare").gameObject, iTween.Hash("x", menuBtndown.transform.position.x, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));

        iTween.MoveTo(GameObject.Find("LCTotalScore").gameObject, iTween.Hash("x", menuBtndown.transform.position.x, "time", 0.6f, "delay", 0.01, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("LCAchivments").gameObject, iTween.Hash("y", menuToptop.transform.position.y, "time", 0.6f, "delay", 0.01, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("LCLeaderBoard").gameObject, iTween.Hash("y", menuToptop.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("LCHome").gameObject, iTween.Hash("y", menuToptop.transform.position.y, "time", 0.5f, "delay", 0.01, "easetype", "easeInCubic"));
    }

    /// <summary>
    /// Objects tagged "bg" are stretched to cover the whole screen. Every other GUITexture keeps
    /// its aspect ratio and is scaled by Screen.width / 1280. Both insets are centred on the
    /// object's position by the negative half-size offsets.
    /// </summary>
    void resolutionIndependent()
    {
        foreach (GUITexture g in allscreens)
        {
            if (g.gameObject.tag != "bg")
            {
                // Worked example: a 200x100 inset on a 640-wide screen gives xval 2, xdashval 75,
                // ydashval 6.4 and zval 12.8, so the new inset is 640/6.4 = 100 by 640/12.8 = 50.
                buttoncalculations(g.pixelInset.width, g.pixelInset.height, 1280, 480);
                g.pixelInset = new Rect(-(Screen.width / ydashval) / 2, -(Screen.width / zval) / 2, Screen.width / ydashval, Screen.width / zval);
            }
            else
            {
                g.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }
        }
    }

    private void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    private void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = (buttonwidth * minscreen) / (pageres);
    }

    private void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    private void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// Reduces to ydashval = pageres / buttonwidth and zval = pageres / buttonheight; minscreen
    /// cancels out of both results.
    /// </summary>
    private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }

}
