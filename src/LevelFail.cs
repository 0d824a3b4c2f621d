/*
 * Drives the level-fail screen. Start looks up and fits the fail UI, hides the panel and the
 * time-up label, clears the fail flags, and publishes itself as mee for other scripts. Level_Fail,
 * guarded against running after the level is complete or running twice, switches off the gameplay
 * UI, plays the fail sound and starts Wait, which after one second pauses the game and tweens the
 * buttons in. Update and MovingControls then turn clicks into scene loads through Loading.
 */
using UnityEngine;
using System;
using System.Collections;

public class LevelFail : MonoBehaviour
{
    private int DinoCount = 0;
    public static LevelFail mee;
    Vector3 homepos = new Vector3(0.35f, 0.40f, 2),
        tryagainpos = new Vector3(0.64f, 0.395f, 2),
        moregamespos = new Vector3(0.495f, 0.40f, 2),
        LevelFailBgpos = new Vector3(0.35f, 0.5f, 1f);

    GUITexture home, tryagain, moregames;
    GameObject LevelFails, GunView, MobileControlls;
    GUITexture LevelFailBg;
    public AudioClip levelfailsound;
    public static bool islevelfail;
    GUITexture FailBlackscreen, Timeup;
    public static bool TimeUp;
    void Start()
    {
        Debug.Log("pru lvl fail");
        Debug.Log("--------------------- levelFailed ---------------------------");
        // DinoTarget.dinokilled is static and outlives the scene, so it is cleared each time this
        // script starts.
        DinoTarget.dinokilled = 0;
        LevelFails = GameObject.Find("LevelFail");
        MobileControlls = GameObject.Find("MobileControlls");
        LevelFailBg = GUIUtils.FindAndFit("LevelFailBg");

        GunView = GameObject.Find("GunView");
        home = GUIUtils.FindAndFit("home");
        tryagain = GUIUtils.FindAndFit("tryagain");
        moregames = GUIUtils.FindAndFit("moregames");
        FailBlackscreen = GUIUtils.FindAndFit("FailBlackscreen");
        Timeup = GUIUtils.FindAndFit("Timeup");
        LevelFails.SetActive(false);
        islevelfail = false;
        Timeup.gameObject.SetActive(false);
        FailBlackscreen.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        TimeUp = false;
        mee = this;

        Invoke("addDelayLCompl", 0f);
    }
    void addDelayLCompl()
    {
    }
    void Update()
    {
        if (moregames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            Debug.Log("p mg lf");
            Application.OpenURL("market://search?q=pub:Example Studio");
        }
        if (Input.GetMouseButtonDown(0))
        {
            MovingControls(Input.mousePosition);
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.0f);
        Debug.Log("------------ Level Failed 1111111111 --------------");
        // Runs one second after Level_Fail. The buttons then arrive staggered by delays of 0 to
        // 0.4 s, each move taking one second.
        FPSInputController.Gamepause = true;
        Timeup.gameObject.SetActive(true);
        iTween.MoveTo(moregames.gameObject, iTween.Hash("x", moregamespos.x, "y", moregamespos.y, "z", moregamespos.z, "time", 1, "delay", 0));
        iTween.MoveTo(home.gameObject, iTween.Hash("x", homepos.x, "y", homepos.y, "z", homepos.z, "time", 1, "delay", 0.3f));
        iTween.MoveTo(tryagain.gameObject, iTween.Hash("x", tryagainpos.x, "y", tryagainpos.y, "z", tryagainpos.z, "time", 1, "delay", 0.33f));
        iTween.MoveTo(LevelFailBg.gameObject, iTween.Hash("x", LevelFailBgpos.x, "y", LevelFailBgpos.y, "z", LevelFailBgpos.z, "time", 1, "delay", 0.4f));
        // The time-up label moves in only when TimeUp was set before the fail; clearing it
        // afterwards keeps it from carrying over to the next fail.
        if (TimeUp)
        {
            iTween.MoveTo(Timeup.gameObject, iTween.Hash("x", 0.28f, "y", 0.45f, "z", 2, "time", 1, "delay", 0.5f));
        }
        TimeUp = false;

        Invoke("addDelayLCompl", 0.5f);

    }
    void CheckDinoStatus()
    {
        switch (MenuPage.currentLevel)
        {
            case 1:
                if (DinoCount >= 1)
                {
                }
                break;
            case 2:
                if (DinoCount >= 2)
                {
                }
                break;
        }
    }

    public void Level_Fail()
    {
        // islevelfail makes repeated calls do nothing until the next Start resets it, and a
        // completed level blocks failing altogether.
        if (!DinoTarget.lvlCompleteBool && !islevelfail)
        {
            Debug.Log("------- LevelFailed 2222222 ------------");
            LevelFails.SetActive(true);
            GunView.SetActive(false);
            MobileControlls.SetActive(false);
            Hit_Body.zombieCount = 1;
            islevelfail = true;
            GameObject.Find("Target").GetComponent<AudioSource>().clip = levelfailsound;
            GameObject.Find("Target").GetComponent<AudioSource>().Play();
            // FindWithTag returns a single object, so only one Enemy is removed here.
            UnityEngine.Object.DestroyImmediate(GameObject.FindWithTag("Enemy"));
            StartCoroutine(Wait());
        }

        // This check sits outside the guard, so every call can trigger a video ad when ads are
        // enabled and TestTimer has reached 60.
        if (PlayerPrefs.GetString(gameConfigs.NoAdsDone) != "true" && TestTimer.time1 >= 60)
        {
            GameConfigs2015.ShowVideoAd();
            TestTimer.instance.ResetTimer();
        }
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            // Each enemy entering this trigger is counted once and destroyed; CheckDinoStatus
            // compares the count with per-level thresholds (1 for level 1, 2 for level 2).
            DinoCount++;
            CheckDinoStatus();
            Destroy(col.gameObject);
        }
    }
    private void MovingControls(Vector2 position)
    {
        if (tryagain.GetScreenRect().Contains(position)) // Play again button
        {
            // Try again rebuilds the current level's scene name, e.g. level 3 gives "Level3", and
            // loads it through the Loading scene.
            Loading.levelName = "Level" + MenuPage.currentLevel;
            Application.LoadLevel("Loading");
        }
        if (home.GetScreenRect().Contains(position)) // go to menu button
        {
            Loading.levelName = "MenuPage";
            Application.LoadLevel("Loading");
        }

    }
}
