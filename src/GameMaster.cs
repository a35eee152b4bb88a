/*
 * Each frame sets score to the active Player's z position, cut to an int, so 12.7 gives 12.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour {

	public int score;

	void Update () {
		score = (int)GameObject.FindGameObjectWithTag ("Player").transform.position.z;
	}
}
