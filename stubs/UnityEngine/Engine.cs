// Stand-in for the Unity engine, not the engine: its clock, random numbers, levels and player loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		// Both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(int.MaxValue) / (int.MaxValue - 1);
		}

		// The top left out.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		// No scene files exist here: the new level holds nothing.
		public static void LoadLevel(string name)
		{
			// The scene is emptied at once here; Unity's LoadLevel only swaps the scene at the
			// next frame.
			PlayerLoop.scene.Clear();
			loadedLevelName = name;
		}
	}

	// Not a Unity API: the engine's own part that runs the scene's scripts frame by frame, in Unity's order.
	public static class PlayerLoop
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static float time;
		internal const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				if (Call(script, "Start") is IEnumerator routine)
					script.StartCoroutine(routine);
			}
			foreach (MonoBehaviour script in Scripts())
				Call(script, "Update");
			foreach (MonoBehaviour script in Scripts())
			{
				foreach (Coroutine coroutine in script.coroutines.ToArray())
					if (time >= coroutine.resumeAt)
						coroutine.Resume();
				script.coroutines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour script in Scripts())
				Call(script, "LateUpdate");
		}

		// The scripts of the objects in the scene now, as one destroyed in this frame stops running.
		private static List<MonoBehaviour> Scripts()
		{
			return scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		private static object Call(MonoBehaviour script, string methodName)
		{
			return script.GetType().GetMethod(methodName, anyInstance, System.Type.EmptyTypes)?.Invoke(script, null);
		}
	}
}
