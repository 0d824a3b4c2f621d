/*
 * Hides its object on start after fitting Blood1; the static mee lets activeanim show it again.
 */
using UnityEngine;

public class DinoAttack : MonoBehaviour {

	public static DinoAttack mee;
	GUITexture Blood1;
	

	void Start(){

		Blood1 = GUIUtils.FindAndFit("Blood1");
		gameObject.SetActive (false);
		mee = this;
	}

	void Update () {
	
	}

	public void activeanim(){

		gameObject.SetActive(true);
	}

}
