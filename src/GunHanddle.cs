using UnityEngine;

/// <summary>
/// The player's gun: shows the model chosen on the gun screen, shoots along the camera's view, reloads
/// its clip and zooms the camera.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public GameObject[] guns;	// one model per gun of the gun screen
	public int clipSize = 5;
	public int bullets;
	public float range = 500;
	public float zoomedView = 30;
	float normalView;
	bool zoomed;
	Camera cam;

	void Start () {
		cam = GetComponent<Camera> ();
		normalView = cam.fieldOfView;
		bullets = clipSize;
		for (int i = 0; i < guns.Length; i++)
			guns [i].SetActive (i == MenuPage.Guncount);
	}

	public void Shoot () {
		if (bullets == 0)
			return;
		bullets--;
		RaycastHit hit;
		if (Physics.Raycast (cam.ScreenPointToRay (new Vector3 (Screen.width / 2, Screen.height / 2, 0)), out hit, range)) {
			GameObject effect = new GameObject ("HitEffect");
			effect.transform.position = hit.point;
			effect.AddComponent<DestroymyEffect> ();
			Hit_Body body = hit.collider.GetComponent<Hit_Body> ();
			if (body)
				body.Hit ();
		}
	}

	public void Reload () {
		bullets = clipSize;
	}

	public void Zoom () {
		zoomed = !zoomed;
		cam.fieldOfView = zoomed ? zoomedView : normalView;
	}
}
