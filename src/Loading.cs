/*
 * Transition scene that spins a wheel texture in the screen centre. Once
 * Application.GetStreamProgressForLevel reports the level named by the static levelName as fully
 * available, it waits one second and loads that level. Callers set levelName before loading this
 * scene.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
    public static string levelName = string.Empty;
    Rect wheelPosition;
    Vector2 wheelCenter;

    public Texture2D wheelTexture;  //attach wheelTexture from Inspector

    float angle = 10.0f;

    float min;
    // Use this for initialization
    void Start()
    {
        // The wheel is a centred square one tenth of the screen width, e.g. 128 pixels on a
        // 1280-wide screen.
        float size = Screen.width / 10f;
        wheelPosition = new Rect((Screen.width - size) / 2, (Screen.height - size) / 2, size, size);
    }

    // Update is called once per frame
    void Update()
    {
        angle += 100f * Time.deltaTime;

        float progress = Application.GetStreamProgressForLevel(levelName);

        if (min <= progress)
        {
            min++;
        }

        if (Application.GetStreamProgressForLevel(levelName) == 1f)
        {
            StartCoroutine(wait());
        }
    }

    void OnGUI()
    {
        // Saving and restoring GUI.matrix keeps the rotation from affecting any GUI drawn after
        // this.
        Matrix4x4 temp = GUI.matrix;
        GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
        GUI.DrawTexture(wheelPosition, wheelTexture);
        GUI.matrix = temp;	//Get back to last GUI drawing state
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(levelName);
    }
}
