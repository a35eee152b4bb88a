using UnityEngine;

public class ControllingFunctions : MonoBehaviour {
	public GameObject brakeButton;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reset every frame, so any other resize lasts one frame.
		brakeButton.GetComponent<UISprite>().width = 110;
		brakeButton.GetComponent<UISprite>().height = 100;
	}
}
