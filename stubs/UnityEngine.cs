// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves and which is not rebuilt here.
// Only the members that the game's scripts and the example call, holding what a script can see: the loaded
// level's objects found by name, their components and values. No rendering, sound, physics or input device:
// Play does nothing, the terrain is flat, Resources gives blank placeholders, and the example holds the keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// A destroyed GameObject, and every object below it, leaves the level.
		public static void Destroy(Object obj)
		{
			// Unlike Unity, which removes the object at the end of the frame and also accepts a
			// component, this stub casts to GameObject and removes it at once.
			Transform gone = ((GameObject)obj).transform;
			GameObject.scene.RemoveAll(o => {
				for (Transform t = o.transform; t != null; t = t.parent)
					if (t == gone)
						return true;
				return false;
			});
		}

		public static Object Instantiate(Object original)
		{
			Transform source = ((GameObject)original).transform;
			// The clone copies only the transform's position, angles and scale, with no other
			// components or children, while Unity's Instantiate copies the whole object.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = source.position;
			clone.transform.localEulerAngles = source.localEulerAngles;
			clone.transform.localScale = source.localScale;
			return clone;
		}

		// The loaded level's GameObjects, or their components of type T.
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.scene.SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			if (inScene)
				scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			components.Add(added);
			return added;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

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
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = new Vector3(localEulerAngles.x + xAngle, localEulerAngles.y + yAngle, localEulerAngles.z + zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = 1f;
		}

		public static Color operator +(Color left, Color right)
		{
			return new Color(left.r + right.r, left.g + right.g, left.b + right.b) { a = left.a + right.a };
		}

		public static Color operator -(Color left, Color right)
		{
			return new Color(left.r - right.r, left.g - right.g, left.b - right.b) { a = left.a - right.a };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect { width = 1f, height = 1f };
		public Color backgroundColor;
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class ParticleEmitter : Component
	{
		public float minEmission, maxEmission;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		public void Play()
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class Collider : Component
	{
	}

	public class Terrain : Behaviour
	{
		public static Terrain activeTerrain { get { return FindObjectsOfType<Terrain>().FirstOrDefault(); } }

		public float SampleHeight(Vector3 worldPosition)
		{
			// Always zero in this stub, where Unity samples the terrain's heightmap.
			return 0f;
		}
	}

	public static class Resources
	{
		// The art is missing: a blank asset named path, not an object of the level.
		public static Object Load(string path)
		{
			return new GameObject(path, false);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }
		/// <summary>
		/// A float from 0 up to but not including 1, while Unity's value can also be exactly 1.
		/// </summary>
		public static float value { get { return (float)generator.NextDouble(); } }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool showCursor = true;
	}

	public enum KeyCode
	{
		Escape,
		Mouse0
	}

	public static class Input
	{
		// The keys and buttons held this frame, as the example sets them from the player's input.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKey(string name)
		{
			return GetKey(Enum.Parse<KeyCode>(name, true));
		}
	}

	public static class Application
	{
		public static int requestedLevel = -1;
		public static bool quitRequested;

		public static void LoadLevel(int index)
		{
			requestedLevel = index;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 seconds here, where Unity reports the time the last frame took.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class RenderSettings
	{
		public static Color ambientLight, fogColor;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored, while Unity adds it when the component is added.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
