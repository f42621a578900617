using UnityEngine;
using Xunit;

// The scene is one static world, as in Unity: the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
	// The example host's scene, each test in a new level, with the camera at x.
	public static HomeSwitch Build(float x)
	{
		// A new scene for each test, so nothing is left from the one before.
		Program.BuildScene();
		Program.home.transform.position = new Vector3(x, 0, -10);
		return Program.home;
	}
}
