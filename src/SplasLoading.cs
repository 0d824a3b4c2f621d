using UnityEngine;

public class SplasLoading : MonoBehaviour {

    public GUITexture SplasScreen;

	// Use this for initialization
	void Start () {
		
        SplasScreen.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	    if(Application.loadedLevelName == "MenuPage")
            Destroy(this.gameObject);
	}
}
