/*
 * xUnit tests build levels with Load, drive them with Run and then read tags, positions and public
 * fields. The scene, time scale, PlayerPrefs and ad state are static and outlive each test, so
 * each test loads its level before any command, and the constructor restores a timeScale of 1 that
 * pausing can leave at 0.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
	public GameTests() { Time.timeScale = 1; }

	static GameObject Find(string tag) => GameObject.FindGameObjectWithTag(tag);

	static float Z(string tag) => Find(tag).transform.position.z;

	/// <summary>
	/// Loads GamePlay, presses race and runs 3 s, 31 frames in all, so the bike has gathered speed.
	/// </summary>
	static MotorControl Race()
	{
		Load("GamePlay");
		Run("RacePressed");
		Run("wait 3");
		return Find("Player").GetComponent<MotorControl>();
	}

	[Fact]
	public void ChoosingABike()
	{
		PlayerPrefs.SetInt("Index", 0);
		// Zero before loading, so the check below shows BikeSelection bringing it back to 1.
		Time.timeScale = 0;
		Load("BikeSelection");
		Assert.True(Find("Bike2") == null && Time.timeScale == 1 && GSSdk.Instance.sequence == 1);
		Run("Next");
		Assert.True(Find("Bike1") == null && Find("Bike2") != null && PlayerPrefs.GetInt("Index") == 1);
		Run("Previous");
		// From Index 5, Next is expected to show Bike1 again.
		PlayerPrefs.SetInt("Index", 5);
		Run("Next");
		Assert.True(Find("Bike1") != null && Find("Bike2") == null);
		Run("Play");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Load("BikeSelection");
		Run("Back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Riding()
	{
		var bike = Race();
		var truck = Find("Truck").transform.position;
		Assert.True(bike.speed > 25 && truck.z > 0);
		Assert.Equal(new Vector3(3, truck.y + 2, truck.z - 20), Find("MainCamera").transform.position);
		Assert.Equal("Score: " + (int)truck.z, Find("ScoreLabel").GetComponent<UILabel>().text);
		Run("RaceUnpressed");
		Assert.Equal(0.3f, bike.accel);
		var brakeButton = Find("BrakeButton").GetComponent<UISprite>();
		// Shrinks the button so that one frame (wait 0 still runs one) must restore it to 110 by
		// 100.
		brakeButton.width = 50;
		Run("wait 0");
		Assert.Equal((110, 100), (brakeButton.width, brakeButton.height));
	}

	[Fact]
	public void Braking()
	{
		var bike = Race();
		var speed = bike.speed;
		Run("BrakePressed");
		Assert.True(bike.brake && bike.accel == 0 && bike.speed < speed);
		Run("BrakeUnpressed");
		Assert.True(!bike.brake && bike.accel == 0.3f);
		// Braking is expected at the speed Race reaches, above 25, but not at exactly 25.
		bike.speed = 25;
		Run("BrakePressed");
		Assert.False(bike.brake);
	}

	[Fact]
	public void PauseMenu()
	{
		Race();
		var functions = Find("UI").GetComponent<FunctionScript>();
		Run("Pause");
		// Measured after Pause: with timeScale 0 each frame's deltaTime is 0, so a second of
		// waiting must leave z unchanged.
		var z = Z("Player");
		Run("wait 1");
		Assert.True(functions.pausePanel.activeSelf && !functions.mainPanel.activeSelf && Time.timeScale == 0 && Z("Player") == z && GSSdk.Instance.sequence == 2 && GSSdk.Instance.banner);
		Run("Resume");
		Assert.True(functions.mainPanel.activeSelf && Time.timeScale == 1 && !GSSdk.Instance.banner);
		// The key holds only for the frame that ends Run.
		Run("key Escape");
		Assert.True(functions.pausePanel.activeSelf && GSSdk.Instance.sequence == 4);
		Run("Resume");
		functions.isCrashed = true;
		Run("wait 0");
		Assert.True(functions.crashPanel.activeSelf && !functions.mainPanel.activeSelf);
		Run("Pause");
		Run("Restart");
		Assert.True(Time.timeScale == 1 && Find("UI").GetComponent<FunctionScript>() != functions);
		Run("Pause");
		Run("MainMenu");
		Assert.True(Time.timeScale == 1 && Application.loadedLevelName == "MainMenu");
	}

	[Fact]
	public void Traffic()
	{
		Load("GamePlay");
		var car = Z("Traffic");
		// Hitting the traffic is expected to move it 400 ahead, while hitting Path1 leaves it at
		// 0.
		Run("hit Traffic");
		Run("hit Path1");
		Assert.Equal((car + 400, 0), (Z("Traffic"), Z("Path1")));
	}

	[Fact]
	public void EndlessRoad()
	{
		Load("GamePlay");
		Run("enter ColliderPath2");
		Assert.Equal(200, Z("Path1"));
		// Entering ColliderPath1 right away is expected to leave Path2 at 100; after a second the
		// same entry moves it to 300, past Path1 at 200.
		Run("enter ColliderPath1");
		Assert.Equal(100, Z("Path2"));
		Run("wait 1");
		Run("enter ColliderPath1");
		Assert.Equal(300, Z("Path2"));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}
}
