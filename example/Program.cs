// The engine's part: builds the levels that the scripts load, runs frames and passes on typed commands.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Name and tag come from one string, and the parent is set before the position so z is a world
	/// value: End2 at 200 under Path2 at 100 is stored as an offset of 100 and moves with Path2.
	/// </summary>
	static GameObject Make(string tag, float z = 0, Transform parent = null)
	{
		var o = new GameObject(tag) { tag = tag };
		o.transform.parent = parent;
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	/// <summary>
	/// Application.LoadLevel empties the scene first, and only these two names are then rebuilt, so
	/// any other level, such as MainMenu, stays empty.
	/// </summary>
	public static void Load(string level)
	{
		Application.LoadLevel(level);
		if (level == "BikeSelection")
		{
			var selection = Make("BikeSelection").AddComponent<BikeSelection>();
			selection.bike1 = Make("Bike1");
			selection.bike2 = Make("Bike2");
		}
		else if (level == "GamePlay")
		{
			var bike = Make("Player");
			bike.AddComponent<MotorControl>();
			bike.AddComponent<InfinitePath>();
			Make("Truck", 0, bike.transform);
			Make("GameMaster").AddComponent<GameMaster>();
			var path1 = Make("Path1").transform;
			var path2 = Make("Path2", 100).transform;
			Make("End1", 100, path1);
			Make("End2", 200, path2);
			Make("ColliderPath1", 50, path1);
			Make("ColliderPath2", 150, path2);
			Make("Traffic", 60);
			var camera = Make("MainCamera");
			camera.transform.position = new Vector3(3, 5, -20);
			camera.AddComponent<FollowPlayer>();
			var functions = Make("UI").AddComponent<FunctionScript>();
			functions.mainPanel = Make("MainPanel");
			functions.pausePanel = Make("PausePanel");
			functions.crashPanel = Make("CrashPanel");
			functions.scoreLabel = Make("ScoreLabel");
			functions.scoreLabel.AddComponent<UILabel>();
			var brakeButton = Make("BrakeButton");
			brakeButton.AddComponent<UISprite>();
			functions.gameObject.AddComponent<ControllingFunctions>().brakeButton = brakeButton;
		}
		// Cleared so that Run does not rebuild this level again; the 0.1 s frame after it runs
		// Start and Update on the new objects.
		Application.isLoadingLevel = false;
		Time.Step(0.1f);
	}

	public static void Run(string command)
	{
		var words = command.Split(' ');
		// The last word is the target tag for enter and hit; the other commands ignore the lookup.
		var target = GameObject.FindGameObjectWithTag(words[^1]);
		// wait n runs n*10 frames of 0.1 s, so wait 3 is 30 frames and wait 0 is none, plus the
		// frame that ends every command.
		if (words[0] == "wait")
			for (var i = 0; i < float.Parse(words[1]) * 10; i++)
				Time.Step(0.1f);
		else if (words[0] == "key")
			Input.key = Enum.Parse<KeyCode>(words[1]);
		else if (words[0] == "enter")
			GameObject.FindGameObjectWithTag("Player").SendMessage("OnTriggerEnter", new Collider { gameObject = target });
		else if (words[0] == "hit")
			GameObject.FindGameObjectWithTag("MainCamera").SendMessage("OnCollisionEnter", new Collision { gameObject = target });
		else
			foreach (var o in GameObject.all.ToArray())
				o.SendMessage(command);
		// A handler that called Application.LoadLevel has only cleared the scene, so Load rebuilds
		// it under the new level's name.
		if (Application.isLoadingLevel)
			Load(Application.loadedLevelName);
		// This frame also reads a key set by a key command, because Step clears Input.key when it
		// ends.
		Time.Step(0.1f);
	}

	public static void Main()
	{
		Load("BikeSelection");
		for (string command; (command = Console.ReadLine()) != null; )
		{
			Run(command);
			// Prints the level, time scale, saved Index and ad state, then each object (marked off
			// if inactive), its world position and its components' public fields other than
			// GameObject ones.
			Console.WriteLine($"{command}: {Application.loadedLevelName}, timeScale {Time.timeScale}, Index {PlayerPrefs.GetInt("Index")}, ad {GSSdk.Instance.sequence}, banner {GSSdk.Instance.banner}");
			foreach (var o in GameObject.all)
				Console.WriteLine($"  {o.name}{(o.activeSelf ? "" : " off")} {o.transform.position}" + string.Concat(
					from c in o.components
					from f in c.GetType().GetFields()
					where f.FieldType != typeof(GameObject)
					select $" {f.Name}={f.GetValue(c)}"));
		}
	}
}
