/*
 * Each frame, unless the level has failed, compares the static kill counters with this object's
 * thresholds for the rule of MenuPage.currentLevel. Once the rule is met it starts a two-second
 * coroutine that resets the time scale and loads LevelComplete, or GameWinPage after level 10.
 */
using UnityEngine;
using System.Collections;

public class DinoTarget : MonoBehaviour {

	/// <summary>
	/// Thresholds are set per instance; with the default 0, a rule that uses them is met on the
	/// first check.
	/// </summary>
	public int BodyHitDie = 0;
	public int HeadHitDie = 0;
	/// <summary>
	/// These counters are static and shared by every instance; Start sets them back to zero.
	/// </summary>
	public static int dinokilled = 0;
	public static int DinoHeadDieCount = 0;
	public static bool lvlCompleteBool = false;
	bool gameWinBool = false;
	public static DinoTarget mee;

	// Use this for initialization
	void Start () {
		dinokilled = 0;
		DinoHeadDieCount = 0;
		lvlCompleteBool = false;
		mee = this;
	}
	
	// Update is called once per frame
	void Update () {
		if (LevelFail.islevelfail == false) {
			checkLevelComplete ();
		}
	}

	/// <summary>
	/// Level 2 needs both counts, levels 8 and 10 need only the head count, and the other cases
	/// need only the body count. Level 10 sets gameWinBool instead of lvlCompleteBool, and a level
	/// outside 1 to 10 never completes here.
	/// </summary>
	void checkLevelComplete(){

		switch (MenuPage.currentLevel) {

		case 1:
			if (dinokilled >= BodyHitDie) {
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 2: 
			if (dinokilled >= BodyHitDie&& DinoHeadDieCount >= HeadHitDie) { 
				print("dinokilled.." + dinokilled + ".."+ DinoHeadDieCount);
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 3:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 4:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 5:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
				print("LEVELCOMPLETE...");
			} 
			break;
		case 6:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 7:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 8:
			if (DinoHeadDieCount >= HeadHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 9:
			if (dinokilled >= BodyHitDie) { 
				StartCoroutine (wait ());
				lvlCompleteBool = true;
			} 
			break;
		case 10:
			if (DinoHeadDieCount >= HeadHitDie) {
				print("dinokilled.." + dinokilled + ".."+ DinoHeadDieCount);
				StartCoroutine (wait ());
				gameWinBool = true;
			} 
			break;

		}
	}


	/// <summary>
	/// Time.timeScale is set to 1 before loading, so the next scene runs at normal speed. Each flag
	/// is cleared after its load.
	/// </summary>
	IEnumerator wait(){

		yield return new WaitForSeconds(2);
		Time.timeScale = 1;
		if ( lvlCompleteBool==true) {
			Application.LoadLevel ("LevelComplete");
			lvlCompleteBool = false;
		}
		if(gameWinBool==true){
			Application.LoadLevel ("GameWinPage");
			gameWinBool = false;		
		}
	}
}
