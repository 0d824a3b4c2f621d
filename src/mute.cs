using UnityEngine;

/// <summary>
/// Sits on the settings screen's sound button: a tap on it flips mute1 and silences or restores the game.
/// </summary>
public class mute : MonoBehaviour {

	public static bool mute1;

	void Update () {
		if (Input.GetMouseButtonDown (0) && guiTexture.GetScreenRect ().Contains (Input.mousePosition)) {
			mute1 = !mute1;
			AudioListener.volume = mute1 ? 0 : 1;
		}
	}
}
