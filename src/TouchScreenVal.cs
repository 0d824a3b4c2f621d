using UnityEngine;

/// <summary>
/// Follows the finger that went down inside its area. In both direction calls the bool says whether
/// the answer is in raw pixels (true) or in reaches of 100 px, kept within length 1 (false).
/// </summary>
public class TouchScreenVal {

	const float reach = 100;
	Rect area;
	int fingerId = -1;
	Vector2 start;

	public TouchScreenVal (Rect area) {
		this.area = area;
	}

	// Picks up a finger that goes down inside the area and finds the followed one this frame.
	bool Finger (out Touch finger) {
		foreach (Touch t in Input.touches) {
			if (t.phase == TouchPhase.Began && area.Contains (t.position)) {
				fingerId = t.fingerId;
				start = t.position;
			}
			if (t.fingerId == fingerId) {
				finger = t;
				return true;
			}
		}
		fingerId = -1;
		finger = new Touch ();
		return false;
	}

	public bool OnTouchPress () {
		Touch t;
		return Finger (out t) && t.phase == TouchPhase.Began;
	}

	// The finger's offset from where it went down.
	public Vector2 OnTouchDirection (bool pixels) {
		Touch t;
		return Finger (out t) ? Scale (t.position - start, pixels) : Vector2.zero;
	}

	// The finger's movement since the last frame.
	public Vector2 OnDragDirection (bool pixels) {
		Touch t;
		return Finger (out t) ? Scale (t.deltaPosition, pixels) : Vector2.zero;
	}

	static Vector2 Scale (Vector2 v, bool pixels) {
		if (pixels)
			return v;
		v = v / reach;
		return v.magnitude > 1 ? v / v.magnitude : v;
	}
}
