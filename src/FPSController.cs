using UnityEngine;

/// <summary>
/// Turns, walks and jumps the player. The view's pitch stays between straight down and straight up;
/// a jump falls back to the height the player started on.
/// </summary>
public class FPSController : MonoBehaviour {

	public float aimSpeed = 0.2f;	// degrees per pixel
	public float walkSpeed = 5;
	public float jumpSpeed = 6;
	public float gravity = 20;
	float yaw, pitch, ground, rise;
	bool grounded = true;

	void Start () {
		ground = transform.position.y;
		pitch = transform.eulerAngles.x;
		yaw = transform.eulerAngles.y;
	}

	public void Aim (Vector2 axis) {
		yaw += axis.x * aimSpeed;
		pitch = Mathf.Clamp (pitch - axis.y * aimSpeed, -90, 90);
		transform.eulerAngles = new Vector3 (pitch, yaw, 0);
	}

	// x walks sideways and z ahead, the way the player faces.
	public void Move (Vector3 direction) {
		float turn = yaw * Mathf.Deg2Rad, step = walkSpeed * Time.deltaTime;
		Vector3 p = transform.position;
		p.x += (direction.x * Mathf.Cos (turn) + direction.z * Mathf.Sin (turn)) * step;
		p.z += (direction.z * Mathf.Cos (turn) - direction.x * Mathf.Sin (turn)) * step;
		if (!grounded) {
			rise -= gravity * Time.deltaTime;
			p.y += rise * Time.deltaTime;
			if (p.y <= ground) {
				p.y = ground;
				grounded = true;
			}
		}
		transform.position = p;
	}

	public void Jump (bool pressed) {
		if (pressed && grounded) {
			grounded = false;
			rise = jumpSpeed;
		}
	}
}
