// A plain stand-in of the Unity engine (not Unity's code): the host's scene table and frame step, and the engine's statics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static float time;
		public static string lastUrl;
		internal static List<GameObject> destroys = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static string levelToLoad;
		static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

		// One frame, with the touches the host sets for it.
		public static void Step(params Touch[] touches)
		{
			Input.touches = touches;
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.awoken = true;
					behaviour.Send("Awake");
				}
			}
			Send("Start");
			Send("FixedUpdate");
			CheckTriggers();
			Send("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (time >= coroutine.wake)
				{
					coroutine.Resume();
				}
			}
			foreach (Animation animation in Object.FindObjectsOfType<Animation>())
			{
				AnimationState state = animation.playing;
				if (state != null && animation.enabled)
				{
					float before = state.time;
					state.time += Time.deltaTime * state.speed;
					if (System.Math.Floor((state.time - state.eventTime) / state.length) > System.Math.Floor((before - state.eventTime) / state.length))
					{
						Send(animation.gameObject, state.eventFunction);
					}
				}
			}
			objects.RemoveAll(destroys.Contains);
			destroys.Clear();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				objects.RemoveAll(o => !o.kept);
				Application.loadedLevelName = level;
				System.Console.WriteLine("[level] " + level);
				scenes[level]();
			}
			coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
			time += Time.deltaTime;
		}

		// Start goes to the awoken behaviours not yet started, every other message to the started ones.
		static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (behaviour.enabled && behaviour.awoken && behaviour.started != (message == "Start") && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					behaviour.Send(message);
				}
			}
		}

		static void Send(GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>())
			{
				if (behaviour.enabled && behaviour.started)
				{
					behaviour.Send(message, args);
				}
			}
		}

		static void CheckTriggers()
		{
			Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius)
					{
						now.Add((a, b));
						if (!overlaps.Contains((a, b)))
						{
							Send(a.gameObject, "OnTriggerEnter", b);
							Send(b.gameObject, "OnTriggerEnter", a);
						}
					}
				}
			}
			overlaps = now;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			// Opening only records and prints the address in this stub, unlike Unity, which hands
			// it to the system to open.
			Engine.lastUrl = url;
			System.Console.WriteLine("[url] " + url);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts a fixed 0.02 seconds in this stub, unlike Unity, where deltaTime is
		/// the measured length of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields the host sets in this stub; in Unity they are read-only and report the real
		/// screen.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector3 position, TouchPhase phase)
		{
			this.position = new Vector2(position.x, position.y);
			this.phase = phase;
		}
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
}
