// Stand-in for the Unity engine, not the engine: the scene's objects and scripts that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			PlayerLoop.scene.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.scene.Where(o => o.tag == tag).ToArray();
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.scene.FirstOrDefault(o => o.name == name);
		}

		// As Unity does: calls the method of that name on every script of this object, or logs that none took it.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, PlayerLoop.anyInstance);
				ParameterInfo[] parameters = method?.GetParameters();
				if (parameters != null && parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value))
				{
					method.Invoke(script, new[] { value });
					received = true;
				}
			}
			if (!received)
				System.Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		// Moves in world space: the scripts turn their cars about x only, so the car's own left is the world's left.
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}
	}

	public class Coroutine
	{
		private IEnumerator routine;
		internal float resumeAt;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		// Runs up to the next yield and notes when a WaitForSeconds lets it go on.
		internal void Resume()
		{
			done = !routine.MoveNext();
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = PlayerLoop.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
