/*
 * Drives the in-game HUD: it shows the score from the "GameMaster" object, switches among main,
 * pause and crash panels based on two flags, and turns button presses into accel and brake values
 * on the "Player" MotorControl. Pausing sets timeScale to 0, and Resume, MainMenu and Restart set
 * it back to 1.
 */
using UnityEngine;

public class FunctionScript : MonoBehaviour {

	public bool isPause, isCrashed;

	public GameObject mainPanel, pausePanel, crashPanel, scoreLabel;

	void Start()
	{
		isPause = false;
		isCrashed = false;
		GSSdk.Instance.HideBanner();
	}

	// Update is called once per frame
	void Update () {
					scoreLabel.GetComponent<UILabel> ().text = "Score: " + GameObject.FindGameObjectWithTag ("GameMaster").GetComponent<GameMaster> ().score;

					if (Input.GetKeyDown (KeyCode.Escape)) {
							isPause = true;
							GSSdk.Instance.ShowSequence (4);
					}

					// Pause wins over crash when both flags are set; nothing here sets isCrashed
					// to true, so the crash panel appears only once it is set elsewhere.
					if (!isPause && !isCrashed) {
							mainPanel.SetActive (true);
							pausePanel.SetActive (false);
							crashPanel.SetActive (false);
					} else if (isPause) {
							// Because this branch runs every frame while paused, the Escape key
							// freezes time as well.
							Time.timeScale = 0;
							mainPanel.SetActive (false);
							pausePanel.SetActive (true);
							crashPanel.SetActive (false);
					} else if (isCrashed) {
							mainPanel.SetActive (false);
							pausePanel.SetActive (false);
							crashPanel.SetActive (true);
					}
	}

	public void RacePressed()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().accel = 1;
	}

	public void RaceUnpressed()
	{
		// Releasing the throttle leaves accel at 0.3, not 0.
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().accel = 0.3f;
	}

	public void BrakePressed()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().accel = 0;
		// The brake engages only above speed 25; at or below that, the button only cuts the
		// throttle.
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().speed > 25) {
			GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().brake = true;		
		} else {
			GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().brake = false;		
		}
	}

	public void BrakeUnpressed()
	{
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().accel = 0.3f;
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MotorControl> ().brake = false;
	}

	public void Pause()
	{
			isPause = true;
			GSSdk.Instance.ShowSequence (2);
			GSSdk.Instance.ShowBanner();
	}

	public void Resume()
	{
					Time.timeScale = 1;
					isPause = false;
					GSSdk.Instance.HideBanner ();
	}

	public void MainMenu()
	{
					Time.timeScale = 1;
					Application.LoadLevel ("MainMenu");
	}

	public void Restart()
	{
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevel);		
	}
}
