// A plain stand-in of the Unity engine (not Unity's code): objects, components, behaviours and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed in this stub; any other Object fails the cast,
			// while Unity also destroys components.
			Engine.destroys.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		// Copies the object with its components' field values; a prefab is an object kept out of the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the object's own components are copied in this stub; Unity also copies its
			// children.
			GameObject source = (GameObject)original, copy = new GameObject(source.name);
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Collider collider => GetComponent<Collider>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.collider;
		public GUITexture guiTexture => gameObject.guiTexture;
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Calls a message by name, private ones too, when the behaviour has it.
		internal object Send(string message, params object[] args)
		{
			return GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = (IEnumerator)Send(methodName) };
			Engine.coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wake;

		internal void Resume()
		{
			if (routine.MoveNext())
			{
				wake = Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			}
			else
			{
				Engine.coroutines.Remove(this);
			}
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

	public enum Space { World, Self }

	public class Transform : Component
	{
		/// <summary>
		/// Position is a plain world position in this stub: moving a parent leaves its children in
		/// place, unlike Unity, where children follow.
		/// </summary>
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Transform parent;
		Vector3 right = Vector3.right, up = Vector3.up, forward = Vector3.forward;

		public Vector3 localPosition
		{
			get { return parent == null ? position : position - parent.position; }
			set { position = parent == null ? value : value + parent.position; }
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.World ? translation : right * translation.x + up * translation.y + forward * translation.z;
		}

		// Degrees about its own axes, z first, then x, then y.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Turn(ref right, ref up, zAngle);
			Turn(ref up, ref forward, xAngle);
			Turn(ref forward, ref right, yAngle);
		}

		static void Turn(ref Vector3 from, ref Vector3 towards, float degrees)
		{
			float cos = (float)System.Math.Cos(degrees * System.Math.PI / 180), sin = (float)System.Math.Sin(degrees * System.Math.PI / 180);
			Vector3 turned = from * cos + towards * sin;
			towards = towards * cos - from * sin;
			from = turned;
		}

		public void LookAt(Vector3 worldPosition)
		{
			forward = (worldPosition - position).normalized;
			right = Vector3.Cross(Vector3.up, forward).normalized;
			up = Vector3.Cross(forward, right);
		}
	}
}
