/*
 * Shows the promo image from LoadXML.promoImage full screen with a close button, and opens
 * LoadXML.imgLinkTo when the image is tapped. If there is no image, the menu scene is loaded at
 * once. Update also loads it on every frame while the image is null.
 */
using UnityEngine;

public class ImageLoaderIgames : MonoBehaviour {

    public static bool needChartBoost = true;
    public string menuLevelName = "Menu2";
    public string gamePackageName = "com.calvivia.runrun3d";
    GameObject menuImg;
    public bool isPortraitGame;

    public  GUIStyle closeBtn;
    int countLoad;

    /// <summary>
    /// With localScale zero, the GUITexture is sized only by its pixelInset, so it covers the
    /// screen. A z of 11 sets its draw order among other GUI elements.
    /// </summary>
    void showPromo() {
        if (LoadXML.promoImage != null) {
            //load image
            menuImg = new GameObject();
            menuImg.AddComponent("GUITexture");
            menuImg.transform.localScale = Vector3.zero;
            menuImg.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            menuImg.transform.position = new Vector3(0, 0, 11);
                menuImg.guiTexture.texture = LoadXML.promoImage;
        }
        else
        {
            //no fetures game.. load.. menu
            Debug.Log("show image is off-- connecting to mainmenu");
            Application.LoadLevel(menuLevelName);
        }
        
    }

    void Start() {
		showPromo ();
    }


    /// <summary>
    /// The close button is a 50-pixel square 110 pixels from the right edge. Disabling this
    /// component stops OnGUI and Update before the menu loads.
    /// </summary>
    void OnGUI() {
        if(menuImg != null)
        if (GUI.Button(new Rect(Screen.width-110, 10, 50, 50), "", closeBtn)) {
            Destroy(menuImg);
            this.enabled = false;
            Application.LoadLevel(menuLevelName);
        }
    }
    void Update() {

        if (LoadXML.promoImage == null) {
		print ("prirovex admob is ready now.. loading menu...");
        Application.LoadLevel(menuLevelName);
        }

        // countLoad makes sure only one delayed LoadMenu call is scheduled.
        if (countLoad == 0 && LoadXML.promoImage == null) {
            Invoke("LoadMenu", 4f);
            countLoad = 1;
        }
        if (Input.GetMouseButtonUp(0)){
            MovementControl(Input.mousePosition);
        }
	
	}


    void LoadMenu() {
		    Application.LoadLevel(menuLevelName);
       
    }

    void MovementControl(Vector2 position){
		// A destroyed GameObject tests as false, so taps after closing are ignored.
		if (menuImg && menuImg.guiTexture) {
			if (menuImg.guiTexture.GetScreenRect ().Contains (position)) {
                Application.OpenURL(LoadXML.imgLinkTo);
			}
		}
	}



}
