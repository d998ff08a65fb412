// Stand-in for the Unity engine (UnityEngine), which can't run here: only the types and members that
// src/, example/ and tests/ call, with plain behaviour. What the engine would draw, play or load is
// printed as one line. Members marked "host hook" are not the engine's API: the example program,
// which plays the engine's part, sets them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}
	}
	public class GameObject : Object
	{
		// Host hook: every object made, in the order made, for Find and for the host's frames.
		public static List<GameObject> all = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject(string name)
		{
			this.name = name;
			this.transform = (Transform)this.AddComponent(typeof(Transform));
			GameObject.all.Add(this);
		}
		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}
		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}
		public Component GetComponent(string type)
		{
			return this.components.Find(c => c.GetType().Name == type);
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)this.components.Find(c => c is T);
		}
		public static GameObject Find(string name)
		{
			return GameObject.all.Find(o => o.name == name);
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return GameObject.all.Find(o => o.tag == tag);
		}
		// Calls the method on every MonoBehaviour of the object that has it, whatever its access.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in this.components.ToArray())
			{
				MethodInfo method = (component is MonoBehaviour) ? component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if (method != null)
				{
					method.Invoke(component, (method.GetParameters().Length == 0) ? null : new object[] { value });
				}
			}
		}
	}
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => this.gameObject.transform;
		public string tag => this.gameObject.tag;
		public AudioSource audio => this.gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => this.gameObject.GetComponent<Rigidbody>();
		public Animation animation => this.gameObject.GetComponent<Animation>();
	}
	public class MonoBehaviour : Component
	{
	}
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation;
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 angles = this.localRotation.eulerAngles;
			this.localRotation = Quaternion.Euler(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
		}
	}
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ", " + this.z + ")";
		}
	}
	// Keeps plain Euler angles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public override string ToString()
		{
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", this.x, this.y, this.width, this.height);
		}
	}
	public class Texture2D : Object
	{
		public int width;
		public int height;
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
	public class AudioClip : Object
	{
	}
	public enum FontStyle
	{
		Normal
	}
	public class GUIStyleState
	{
		public Texture2D background;
	}
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
	}
	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}
	public static class GUI
	{
		public static bool enabled = true;
		public static GUISkin skin;
		public static int depth;
		// Host hook: the point clicked in this frame, or null; the button that takes it uses it up.
		public static (float x, float y)? click;
		public static void DrawTexture(Rect position, Texture2D image)
		{
			Console.WriteLine("DrawTexture " + image.name + " " + position);
		}
		public static void Label(Rect position, string text)
		{
			Console.WriteLine("Label \"" + text + "\" " + position);
		}
		// A button without text is named by its skin.
		public static bool Button(Rect position, string text)
		{
			bool clicked = GUI.enabled && GUI.click.HasValue && GUI.click.Value.x >= position.x && GUI.click.Value.x < position.x + position.width && GUI.click.Value.y >= position.y && GUI.click.Value.y < position.y + position.height;
			if (clicked)
			{
				GUI.click = null;
			}
			Console.WriteLine("Button " + ((text != string.Empty) ? text : GUI.skin.name) + " " + position + (clicked ? " clicked" : (GUI.enabled ? string.Empty : " disabled")));
			return clicked;
		}
	}
	public enum ScreenOrientation
	{
		LandscapeRight
	}
	public static class Screen
	{
		// Host hook: the host may set the size.
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation;
	}
	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer
	}
	public static class Application
	{
		// Host hook: the host sets the platform, and loadedLevel to -1 while its screen runs.
		public static RuntimePlatform platform;
		public static int loadedLevel;
		public static void LoadLevel(int index)
		{
			Application.loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}
	}
	public enum KeyCode
	{
		None,
		Escape
	}
	public static class Input
	{
		// Host hook: the key pressed in this frame.
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key)
		{
			return key == Input.keyDown;
		}
	}
	public static class Time
	{
		// Host hook: the host advances it.
		public static float time;
	}
	// Kept in memory, typed: a read of another type gives the default.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt(string key, int value)
		{
			PlayerPrefs.prefs[key] = value;
		}
		public static void SetString(string key, string value)
		{
			PlayerPrefs.prefs[key] = value;
		}
		public static int GetInt(string key, int defaultValue = 0)
		{
			return (PlayerPrefs.prefs.TryGetValue(key, out object value) && value is int number) ? number : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			return (PlayerPrefs.prefs.TryGetValue(key, out object value) && value is string text) ? text : defaultValue;
		}
		public static void Save()
		{
		}
		public static void DeleteAll()
		{
			PlayerPrefs.prefs.Clear();
		}
	}
	// Every asset is a blank placeholder named after its path: textures are 200x40, and a skin's
	// button states hold such a texture.
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(GUISkin))
			{
				GUISkin skin = new GUISkin { name = path };
				skin.button.normal.background = skin.button.active.background = (Texture2D)Resources.Load(path, typeof(Texture2D));
				return skin;
			}
			Object asset = (systemTypeInstance == typeof(Texture2D)) ? new Texture2D(200, 40) : (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}
	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine("AudioSource.Play on " + this.gameObject.name);
		}
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("AudioSource.PlayOneShot " + clip.name);
		}
	}
	public class Animation : Component
	{
		public void Play(string animation)
		{
			Console.WriteLine("Animation.Play " + animation + " on " + this.gameObject.name);
		}
	}
	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}
	public class Collider : Component
	{
	}
	public class WheelCollider : Collider
	{
	}
	// Host hook: the host fills the contacts.
	public class Collision
	{
		public ContactPoint[] contacts;
	}
	public struct ContactPoint
	{
		public Collider thisCollider;
		public Collider otherCollider;
	}
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}
}
