// Plays the host for the scripts: builds the scene as the Unity scene would, delivers each line
// "<object> <method> <argument>" as UnitySendMessage does, runs "wait <seconds>" at 30 frames a second,
// and reports the scene after each line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Fixed time step handed to each frame; Wait divides by it to get a frame count, so 0.5
	/// seconds runs 15 frames.
	/// </summary>
	public const float FRAME = 1.0f / 30;
	public static HomeSwitch home;
	public static GameObject[] carPrefabs;

	public static void Main()
	{
		// Invariant culture makes float.TryParse accept "0.5" with a dot and makes the report
		// print dots, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		BuildScene();
		Report();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// At most three parts, so "Car01 Say hello there" keeps "hello there" as one argument;
			// repeated spaces make no empty words.
			string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			// A "wait" with an unreadable number falls through and is looked up as an object named
			// "wait".
			if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds))
			{
				Wait(seconds);
			}
			else if (words.Length >= 2)
			{
				// Takes the first scene object with that name, so a duplicate name reaches only
				// one object.
				GameObject target = GameObject.Find(words[0]);
				if (target == null)
					Console.WriteLine("no object " + words[0] + " in the scene");
				else
					target.SendMessage(words[1], words.Length == 3 ? words[2] : "");
			}
			else if (words.Length > 0)
			{
				Console.WriteLine("expected: <object> <method> <argument>, or wait <seconds>");
			}
			// Runs after every line, including blank and rejected ones.
			Report();
		}
	}

	// Runs the player loop for that long, at 30 frames a second.
	public static void Wait(float seconds)
	{
		// Rounds to whole frames, so 0.01 seconds runs none.
		for (int frame = 0; frame < Math.Round(seconds / FRAME); frame++)
			PlayerLoop.RunFrame(FRAME);
	}

	public static void BuildScene()
	{
		Application.LoadLevel("City");
		GameObject camera = new GameObject("MainCamera");
		camera.transform.position = new Vector3(4, 0, -10);
		// Report reads cityBox and fog01 through home after every line, so these materials must
		// exist before the first Report.
		home = camera.AddComponent<HomeSwitch>();
		home.fog01 = new Material();
		home.fog02 = new Material();
		home.cityBox = new Material();
		home.cityTile = new Material();
		home.bgFlat = new Material();
		home.forGround = new Material();
		home.cloud = new Material();

		// The car models are missing art: blank placeholders.
		carPrefabs = new GameObject[4];
		for (int i = 0; i < carPrefabs.Length; i++)
		{
			carPrefabs[i] = new GameObject("Car0" + (i + 1));
			// These objects carry the "Car" tag, so Cars has to leave them out.
			carPrefabs[i].tag = "Car";
		}
		GameObject traffic = new GameObject("TrafficManager");
		traffic.tag = "TrafficManager";
		traffic.AddComponent<carMovments>().car = carPrefabs;

		float[] towerZ = { 5.0f, 3.0f };
		for (int i = 0; i < towerZ.Length; i++)
		{
			GameObject tower = new GameObject("TopTower0" + (i + 1));
			tower.tag = "RotatingTopTower";
			// Places the towers at (-3, 2, 5) and (6, 2, 3).
			tower.transform.position = new Vector3(-3 + 9 * i, 2, towerZ[i]);
			tower.AddComponent<Rotate>();
		}
	}

	public static GameObject[] Cars()
	{
		// Without spawned cars this is empty, and Report prints "cars 0" with no range.
		return GameObject.FindGameObjectsWithTag("Car").Except(carPrefabs).ToArray();
	}

	static void Report()
	{
		GameObject camera = GameObject.Find("MainCamera");
		float[] carX = Cars().Select(c => c.transform.position.x).ToArray();
		string towers = string.Join(" ", GameObject.FindGameObjectsWithTag("RotatingTopTower").Select(t => t.transform.eulerAngles.z.ToString("F1")));
		Console.WriteLine("level " + Application.loadedLevelName
			+ " | camera x " + (camera == null ? "-" : camera.transform.position.x.ToString("F2"))
			+ " | cars " + carX.Length + (carX.Length == 0 ? "" : " x " + carX.Min().ToString("F1") + ".." + carX.Max().ToString("F1"))
			+ " | towers z " + (towers == "" ? "-" : towers)
			+ " | cityBox _main_color " + home.cityBox.GetColor("_main_color")
			+ " _emiss_amount " + home.cityBox.GetFloat("_emiss_amount")
			+ " _speed_of_light " + home.cityBox.GetFloat("_speed_of_light")
			+ " | fog01 _main_color " + home.fog01.GetColor("_main_color"));
	}
}
