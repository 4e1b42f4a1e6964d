// Stands in for the Unity engine: the frame loop, which the host (the example, the tests) runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// Builds scene i, asked for by Application.LoadLevel.
		public static Action<int> BuildScene;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour b, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<(MonoBehaviour b, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static List<(Object obj, float at)> destroys = new List<(Object, float)>();

		// The running scene's objects, hidden ones too.
		public static IEnumerable<GameObject> Objects => objects.ToList();

		internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeInHierarchy).ToList();

		// The key is down, or the mouse button comes up, in the next frame.
		public static void KeyDown(KeyCode key) => Input.keys.Add(key);
		public static void MouseUp() => Input.mouseUp = true;

		/// <summary>
		/// Rebuilds the scene at once, inside the call, whereas Unity finishes a level load in a
		/// later frame.
		/// </summary>
		internal static void Load(int level)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			Application.loadedLevel = level;
			BuildScene?.Invoke(level);
		}

		// One frame of dt seconds: Start, FixedUpdate, the physics step, Update, then the Invokes, coroutines and Destroys that are due.
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			List<MonoBehaviour> all = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in all)
				if (b.live && !b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			// FixedUpdate runs once per Frame, with that frame's scaled step. Unity runs it zero
			// or more times per frame on a fixed step.
			foreach (MonoBehaviour b in all)
				if (b.live)
					Send(b, "FixedUpdate");
			Physics.Step(Time.deltaTime);
			foreach (MonoBehaviour b in all)
				if (b.live && b.started)
					Send(b, "Update");
			Time.time += Time.deltaTime;
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
				if (invokes.Remove(i) && !i.b.gameObject.destroyed)
					Send(i.b, i.method);
			foreach (var r in routines.Where(r => r.at <= Time.time).ToList())
				if (routines.Remove(r))
					Resume(r.b, r.routine);
			foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
			{
				destroys.Remove(d);
				d.obj.destroyed = true;
				objects.Remove(d.obj as GameObject);
			}
			Input.keys.Clear();
			Input.mouseUp = false;
		}

		internal static void Resume(MonoBehaviour b, IEnumerator routine)
		{
			if (!b.gameObject.destroyed && routine.MoveNext())
				routines.Add((b, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		internal static void SendToObject(GameObject o, string message, object arg)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				if (b.live)
					Send(b, message, arg);
		}

		// Finds the message by name, private ones too; an exception is printed and the loop goes on.
		internal static void Send(Object target, string message, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Host.Load(index);
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseUp;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		/// <summary>
		/// The button argument is ignored, so any button reads as released. Unity reports each
		/// button on its own.
		/// </summary>
		public static bool GetMouseButtonUp(int button) => mouseUp;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
		/// <summary>
		/// Writes nothing, whereas Unity's Save writes the preferences to storage.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug
	{
		// There is no renderer.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag, and nothing ever clears it. In Unity, isPlaying turns false
		/// once the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}
}
