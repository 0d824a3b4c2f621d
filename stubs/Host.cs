// The host-facing part of the engine stand-in: it keeps the objects, builds the registered scenes,
// steps frames (a fixed 1/60 s times Time.timeScale) and feeds taps, drags, keys and buttons, as the
// engine's player loop would. example/ and the tests drive it; it is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public Object owner;
			public double due;
			public int frame;
			public Action act;
			public string tag;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> Log = new List<string>();
		public static List<string> Labels = new List<string>();
		internal static List<string> labels = new List<string>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static double now;
		internal static string pending;
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<MonoBehaviour> sleepers;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frame;

		public static IDictionary<string, object> Saved { get { return PlayerPrefs.saved; } }

		public static void Register(string scene, Action build)
		{
			scenes[scene] = build;
		}

		// Clears everything but the registered scenes and loads the first one.
		public static void Start(string firstScene)
		{
			foreach (GameObject o in objects.ToArray())
				o.Kill();
			behaviours.Clear();
			timers.Clear();
			doomed.Clear();
			Log.Clear();
			Labels = new List<string>();
			PlayerPrefs.saved.Clear();
			// Random is reseeded with 0 on each Start, so runs repeat exactly, unlike the engine,
			// whose seed differs from run to run.
			Random.source = new System.Random(0);
			now = frame = 0;
			pending = null;
			Time.timeScale = AudioListener.volume = 1;
			// The screen is a fixed 1280 × 800 here, where the engine reports the device's size.
			Screen.width = 1280;
			Screen.height = 800;
			Load(firstScene);
		}

		public static void Step()
		{
			frame++;
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
			// Every frame lasts exactly 1/60 s times timeScale here, while the engine's frame time
			// follows the real clock.
			Time.deltaTime = Time.timeScale / 60f;
			now += Time.deltaTime;
			behaviours.RemoveAll(b => b.destroyed);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b))
					Send(b, "Update");
			foreach (Timer t in timers.ToArray())
			{
				if ((object)t.owner != null && t.owner.destroyed)
					timers.Remove(t);
				else if (t.frame < frame && now >= t.due - 1e-6 && timers.Remove(t))
					Run(t.act);
			}
			labels = new List<string>();
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b))
					Send(b, "OnGUI");
			Labels = labels;
			foreach (Object o in doomed.ToArray())
				Object.DestroyImmediate(o);
			doomed.Clear();
			Input.down = Input.up = Input.jump = false;
			Input.key = KeyCode.None;
			Input.touches = new Touch[0];
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Step();
		}

		// One finger that goes down and lifts on the next frame; a phone reports it as a click too.
		public static void Tap(Vector2 point)
		{
			Finger(point, Vector2.zero, TouchPhase.Began);
			Input.down = true;
			Step();
			Finger(point, Vector2.zero, TouchPhase.Ended);
			Input.up = true;
			Step();
		}

		public static void Drag(float x, float y, float dx, float dy, float seconds)
		{
			int steps = Math.Max(1, (int)Math.Round(seconds * 60));
			Vector2 start = new Vector2(x, y), move = new Vector2(dx, dy) / steps;
			Finger(start, Vector2.zero, TouchPhase.Began);
			Step();
			for (int i = 1; i <= steps; i++)
			{
				Finger(start + move * i, move, TouchPhase.Moved);
				Step();
			}
			Finger(start + move * steps, Vector2.zero, TouchPhase.Ended);
			Step();
		}

		static void Finger(Vector2 point, Vector2 delta, TouchPhase phase)
		{
			Input.touches = new Touch[] { new Touch { position = point, deltaPosition = delta, phase = phase } };
			Input.mousePosition = point;
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Step();
		}

		public static void Jump()
		{
			Input.jump = true;
			Step();
		}

		// Triggers are not simulated: the host tells a trigger what entered it.
		public static void Trigger(GameObject target, Collider other)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, "OnTriggerEnter", other);
		}

		public static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static string SceneNamed(string name)
		{
			foreach (string scene in scenes.Keys)
				if (string.Equals(scene, name, StringComparison.OrdinalIgnoreCase))
					return scene;
			return null;
		}

		static void Load(string name)
		{
			string scene = SceneNamed(name);
			if (scene == null)
			{
				Print("error: scene '" + name + "' couldn't be loaded: it is not registered");
				return;
			}
			foreach (GameObject o in objects.ToArray())
				if (!o.kept && o.transform.parent == null && !o.destroyed)
					o.Kill();
			Application.loadedLevelName = scene;
			Print("[scene] " + scene);
			sleepers = new List<MonoBehaviour>();
			scenes[scene]();
			List<MonoBehaviour> wake = sleepers;
			sleepers = null;
			foreach (MonoBehaviour b in wake)
				Send(b, "Awake");
		}

		// A behaviour wakes at once, or once its whole scene exists while one is being built.
		internal static void Born(MonoBehaviour b)
		{
			behaviours.Add(b);
			if (sleepers != null)
				sleepers.Add(b);
			else
				Send(b, "Awake");
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void At(Object owner, float delay, Action act, string tag = null)
		{
			timers.Add(new Timer { owner = owner, due = now + delay, frame = frame, act = act, tag = tag });
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (!routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Fault(e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			At(owner, wait == null ? 0 : wait.seconds, () => Resume(owner, routine));
		}

		internal static void Send(MonoBehaviour b, string method, params object[] args)
		{
			(Type, string) key = (b.GetType(), method);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				Run(() => m.Invoke(b, args));
		}

		static void Run(Action act)
		{
			try
			{
				act();
			}
			catch (TargetInvocationException e)
			{
				Fault(e.InnerException);
			}
			catch (Exception e)
			{
				Fault(e);
			}
		}

		// As the engine does, an exception in a script is logged and the frame goes on.
		static void Fault(Exception e)
		{
			Print("exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim());
		}

		internal static Type TypeNamed(string className)
		{
			foreach (Type t in typeof(Host).Assembly.GetTypes())
				if (t.Name == className && typeof(Component).IsAssignableFrom(t))
					return t;
			return null;
		}
	}
}
