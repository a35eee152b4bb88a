/*
 * Each frame eases speed toward 60 times accel and moves the object forward along z by speed times
 * deltaTime.
 */
using UnityEngine;

public class MotorControl : MonoBehaviour {

	public float accel, speed;
	public bool brake;

	void Update () {
		// Braking triples the easing rate; at deltaTime 0.1, accel 0.5 and speed 0, speed becomes
		// 3.
		speed += (accel * 60 - speed) * Time.deltaTime * (brake ? 3 : 1);
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
	}
}
