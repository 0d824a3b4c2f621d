using UnityEngine;

/// <summary>
/// On a dinosaur's body or head collider: a hit counts the kill and removes the dinosaur, the
/// collider's parent.
/// </summary>
public class Hit_Body : MonoBehaviour {

	public static int zombieCount;
	public bool isHead;

	public void Hit () {
		if (isHead)
			DinoTarget.DinoHeadDieCount++;
		else
			DinoTarget.dinokilled++;
		Destroy (transform.parent.gameObject);
	}
}
