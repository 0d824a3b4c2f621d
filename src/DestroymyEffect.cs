using UnityEngine;
using System.Collections;

/// <summary>
/// Removes its own object one second after Start, whatever it holds.
/// </summary>
public class DestroymyEffect : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
        StartCoroutine(Wait());
		
	}
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
