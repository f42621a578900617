using System.Linq;
using UnityEngine;
using Xunit;

// The scene is one static world, as in Unity: the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the objects that the scripts expect, as the Unity scene does, each test in a new level.
public class Scene
{
	public const float FRAME = 1.0f / 30;
	public GameObject[] carPrefabs = new GameObject[4];

	public Scene()
	{
		Application.LoadLevel("Test");
		for (int i = 0; i < carPrefabs.Length; i++)
		{
			carPrefabs[i] = new GameObject("Car");
			carPrefabs[i].tag = "Car";
		}
	}

	public carMovments AddTrafficManager()
	{
		GameObject manager = new GameObject("TrafficManager");
		manager.tag = "TrafficManager";
		carMovments traffic = manager.AddComponent<carMovments>();
		traffic.car = carPrefabs;
		return traffic;
	}

	public HomeSwitch AddCamera(float x)
	{
		GameObject camera = new GameObject("MainCamera");
		camera.transform.position = new Vector3(x, 0, -10);
		HomeSwitch home = camera.AddComponent<HomeSwitch>();
		home.fog01 = new Material();
		home.fog02 = new Material();
		home.cityBox = new Material();
		home.cityTile = new Material();
		home.bgFlat = new Material();
		home.forGround = new Material();
		home.cloud = new Material();
		return home;
	}

	public GameObject[] Cars()
	{
		return GameObject.FindGameObjectsWithTag("Car").Except(carPrefabs).ToArray();
	}

	public static void Run(float seconds)
	{
		for (int frame = 0; frame < seconds / FRAME; frame++)
			PlayerLoop.RunFrame(FRAME);
	}
}
