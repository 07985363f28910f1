// A plain stand-in of the Unity engine (not Unity's code): camera, physics, GUI textures, text, audio and animation.
using System.Collections.Generic;

namespace UnityEngine
{
	// A perspective camera looking along +z from its position, field of view 60 degrees over Screen.height.
	public class Camera : Behaviour
	{
		public static Camera main => FindObjectsOfType<Camera>()[0];
		static float unitsPerPixel => 2 * 0.57735f / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, 1) * position.z;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 away = position - transform.position;
			return new Vector3(away.x / away.z / unitsPerPixel + Screen.width / 2f, away.y / away.z / unitsPerPixel + Screen.height / 2f, away.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			position.z = 1;
			return new Ray(transform.position, (ScreenToWorldPoint(position) - transform.position).normalized);
		}
	}

	// A sphere of radius about its object's position.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger, enabled = true;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider collider in Object.FindObjectsOfType<Collider>())
			{
				Vector3 centre = collider.transform.position - ray.origin;
				float along = Vector3.Dot(centre, ray.direction);
				if (collider.enabled && along >= 0 && along < nearest && Vector3.Dot(centre, centre) - along * along <= collider.radius * collider.radius)
				{
					nearest = along;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// Its position is in viewport fractions; pixelInset is in pixels from there.
	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
		}
	}

	public class Texture2D : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		float end = -1;

		public bool isPlaying => loop ? end >= 0 : Engine.time < end;

		public void Play()
		{
			end = Engine.time + clip.length;
			System.Console.WriteLine($"[sound] {clip.name} (volume {volume})");
		}

		public void Stop()
		{
			end = -1;
		}
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal AnimationState playing;

		public AnimationState this[string name] => states[name];

		public void Play(string animation)
		{
			playing = states[animation];
		}
	}

	// A looping state; each time it passes eventTime, eventFunction is sent to its object's behaviours.
	public class AnimationState
	{
		public float speed = 1, length = 1, eventTime;
		public string eventFunction;
		internal float time;
	}
}
