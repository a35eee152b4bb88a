/*
 * Trails the object tagged "Truck" each frame while keeping its own x, and pushes traffic, enemy
 * and gunship objects it collides with 400 units forward on z.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	public GameObject player;

	void Start ()
	{
			player = GameObject.FindGameObjectWithTag ("Truck");
	}
	
	// Update is called once per frame
	void Update () {
					// Sits 2 units above the truck and 20 units behind it on z.
					transform.position = new Vector3 (transform.position.x, player.transform.position.y + 2, player.transform.position.z - 20);
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Traffic" || col.gameObject.tag == "EnemyPlayer" || col.gameObject.tag == "Gunship") {
			col.gameObject.transform.position = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, col.gameObject.transform.position.z + 400);
		}
	}
}
