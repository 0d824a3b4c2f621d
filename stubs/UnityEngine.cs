// Stand-in for the Unity engine's scripting API (namespace UnityEngine), not the engine itself: only
// the members that the game's scripts call, behaving as the engine does. Host.cs beside it plays the
// engine's player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual void Kill()
		{
			destroyed = true;
		}

		static bool Dead(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !Dead(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			if (!obj)
				return;
			if (t > 0)
				Host.At(obj, t, () => Host.doomed.Add(obj));
			else
				Host.doomed.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj)
				obj.Kill();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject root = target as GameObject ?? ((Component)target).gameObject;
			root.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component added = (Component)Activator.CreateInstance(type);
			added.gameObject = this;
			added.name = name;
			components.Add(added);
			if (added is MonoBehaviour)
				Host.Born((MonoBehaviour)added);
			return added;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Host.TypeNamed(className));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found)
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T)
					found.Add((T)(object)c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found);
		}

		internal override void Kill()
		{
			base.Kill();
			foreach (Component c in components)
				c.Kill();
			foreach (Transform child in transform.children)
				child.gameObject.Kill();
			Host.objects.Remove(this);
		}

		public static GameObject Find(string name)
		{
			// Only the name is compared here, unlike Unity, whose Find also accepts a path with
			// '/' through the hierarchy.
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;

		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 world = position;
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// World position here is the parent's position plus the local one, ignoring the
			// parent's rotation and scale, which Unity applies.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		// Pitch (x) tilts down, yaw (y) turns right; no roll.
		public Vector3 forward
		{
			get
			{
				float pitch = eulerAngles.x * Mathf.Deg2Rad, yaw = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(Mathf.Sin(yaw) * Mathf.Cos(pitch), -Mathf.Sin(pitch), Mathf.Cos(yaw) * Mathf.Cos(pitch));
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Host.At(this, time, () => Host.Send(this, methodName), methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.At(this, time, () =>
			{
				InvokeRepeating(methodName, repeatRate, repeatRate);
				Host.Send(this, methodName);
			}, methodName);
		}

		public void CancelInvoke(string methodName)
		{
			Host.timers.RemoveAll(t => t.owner == this && t.tag == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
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

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public bool Contains(Vector3 point)
		{
			return Contains(new Vector2(point.x, point.y));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Matrix4x4
	{
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		// The upper bound is excluded, as the engine's int overload does.
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get { return (float)Host.now; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(message == null ? "Null" : message.ToString());
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int targetFrameRate;

		public static void LoadLevel(string name)
		{
			Host.pending = name;
		}

		public static float GetStreamProgressForLevel(string levelName)
		{
			return Host.SceneNamed(levelName) != null ? 1 : 0;
		}

		public static void OpenURL(string url)
		{
			// The link is printed, not opened, unlike Unity, which hands it to the device.
			Host.Print("[url] " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Saved data is kept only in memory and cleared by Host.Start, unlike Unity, which stores
		/// PlayerPrefs on the device across runs.
		/// </summary>
		internal static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static bool HasKey(string key) { return saved.ContainsKey(key); }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void SetInt(string key, int value) { saved[key] = value; }

		public static string GetString(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static int GetInt(string key)
		{
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
	}

	public enum KeyCode { None, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;
		internal static bool down, up, jump;
		internal static KeyCode key;

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		/// <summary>
		/// Only "Jump" can read true here, unlike Unity, which reads any button set up in its input
		/// settings.
		/// </summary>
		public static bool GetButton(string buttonName) { return buttonName == "Jump" && jump; }
		/// <summary>
		/// At most one key per frame can be down here, unlike Unity, which reports each key pressed
		/// in that frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && k == key; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// Every GUI object here has zero scale, so its position (in screen fractions) and pixelInset alone place it.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	// OnGUI coordinates start at the top left.
	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			// This returns true on the frame the mouse goes down over the rect, unlike Unity,
			// whose GUI.Button reports a click when the mouse is released over it.
			return Input.down && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			// Only the text is recorded and nothing is drawn; DrawTexture and RotateAroundPivot
			// below do nothing at all.
			Host.labels.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			// Play only sets the flag, and it never turns false again here, unlike Unity, where
			// isPlaying drops once the clip ends.
			isPlaying = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		// Every ray leaves the camera along its view.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	// An axis-aligned box of the given size about its object's position plus center.
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject o in Host.objects)
			{
				if (!o.activeInHierarchy)
					continue;
				foreach (Component c in o.components)
				{
					Collider box = c as Collider;
					if (box == null)
						continue;
					Vector3 centre = o.transform.position + box.center;
					// near starts at 0, so a box that holds the ray's origin is hit at distance 0
					// here, unlike Unity, whose raycast skips colliders the ray starts inside;
					// this check also ignores the box's rotation and scale.
					float near = 0, far = distance;
					for (int i = 0; i < 3; i++)
					{
						float start = ray.origin[i], step = ray.direction[i];
						float low = centre[i] - box.size[i] / 2, high = centre[i] + box.size[i] / 2;
						if (Math.Abs(step) < 1e-6f)
						{
							if (start < low || start > high)
								near = float.MaxValue;
							continue;
						}
						near = Math.Max(near, Math.Min((low - start) / step, (high - start) / step));
						far = Math.Min(far, Math.Max((low - start) / step, (high - start) / step));
					}
					if (near <= far && (hitInfo.collider == null || near < hitInfo.distance))
						hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = box };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class SplatPrototype
	{
		public Texture2D texture;
		public Vector2 tileSize;
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData;
	}

	public class TerrainData : Object
	{
		public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
		public int detailWidth, detailHeight, alphamapWidth, alphamapHeight, heightmapWidth, heightmapHeight;
		public readonly int[][,] detailLayers;
		float[,,] alphamaps;

		public TerrainData(int detailResolution, int detailLayerCount, int alphamapResolution)
		{
			detailWidth = detailHeight = detailResolution;
			alphamapWidth = alphamapHeight = heightmapWidth = heightmapHeight = alphamapResolution;
			detailLayers = new int[detailLayerCount][,];
			for (int i = 0; i < detailLayerCount; i++)
				detailLayers[i] = new int[detailResolution, detailResolution];
			alphamaps = new float[alphamapResolution, alphamapResolution, 0];
		}

		public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
		{
			int[,] map = new int[height, width];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					map[y, x] = detailLayers[layer][yBase + y, xBase + x];
			return map;
		}

		public void SetDetailLayer(int xBase, int yBase, int layer, int[,] details)
		{
			for (int y = 0; y < details.GetLength(0); y++)
				for (int x = 0; x < details.GetLength(1); x++)
					detailLayers[layer][yBase + y, xBase + x] = details[y, x];
		}

		// The game reads and writes the whole map at once.
		public float[,,] GetAlphamaps(int x, int y, int width, int height)
		{
			return (float[,,])alphamaps.Clone();
		}

		public void SetAlphamaps(int x, int y, float[,,] map)
		{
			alphamaps = map;
		}
	}
}
