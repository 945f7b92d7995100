// Stand-in for the Unity engine's player loop, Time and Application: the host in example/ sets the build
// settings and a scene builder, then drives the frames. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The running scene and the frame loop, for a host to drive.</summary>
	public static class Engine
	{
		/// <summary>Real seconds a frame lasts.</summary>
		public const float FrameTime = 0.02f;

		internal class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static int pendingLevel = -1;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> ActiveObjects()
		{
			return objects.ToArray().Where(o => o.activeInHierarchy);
		}

		/// <summary>The components of that type on the active objects of the running scene.</summary>
		public static IEnumerable<T> Find<T>()
		{
			return ActiveObjects().SelectMany(o => o.components.OfType<T>().ToArray());
		}

		/// <summary>Takes the object and its children out of the running scene, as a prefab to instantiate.</summary>
		public static GameObject Prefab(GameObject prefab)
		{
			Remove(prefab);
			return prefab;
		}

		/// <summary>Calls the component's method of that name, if it has one, and prints what it throws, as
		/// the engine's console does.</summary>
		public static object Call(Component target, string name, params object[] args)
		{
			var key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return method?.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine("exception: " + e.InnerException);
				return null;
			}
		}

		/// <summary>A new start: no scene, no timers, time at 0 and normal speed.</summary>
		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			destroys.Clear();
			pendingLevel = -1;
			Time.time = 0f;
			Time.timeScale = 1f;
			Application.quitting = false;
		}

		/// <summary>Replaces the running scene with the one at that build index, keeping the objects marked
		/// DontDestroyOnLoad.</summary>
		public static void Load(int index)
		{
			pendingLevel = -1;
			foreach (var o in objects.Where(o => !Kept(o)).ToArray())
				Remove(o);
			Application.loadedLevel = index;
			Console.WriteLine("scene loaded: " + index + " " + Application.loadedLevelName);
			Application.sceneBuilder(index);
		}

		static bool Kept(GameObject o)
		{
			return o.persistent || (o.transform.parent != null && Kept(o.transform.parent.gameObject));
		}

		static void Remove(Object obj)
		{
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
				return;
			}
			var o = (GameObject)obj;
			foreach (var child in o.transform.children.ToArray())
				Remove(child.gameObject);
			objects.Remove(o);
			timers.RemoveAll(t => t.owner.gameObject == o);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Find<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeInHierarchy);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Time.time + Wait(routine) });
		}

		static float Wait(IEnumerator routine)
		{
			return (routine.Current as WaitForSeconds)?.seconds ?? 0f;
		}

		/// <summary>One frame: Start where it is due, FixedUpdate and the physics step (unless time stands
		/// still), Update, coroutines and Invoke timers, then pending removals and a pending scene load.</summary>
		public static void Frame()
		{
			foreach (var b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				if (Call(b, "Start") is IEnumerator routine)
					StartCoroutine(b, routine);
			}
			if (Time.timeScale > 0f) {
				foreach (var b in Behaviours().Where(b => b.started))
					Call(b, "FixedUpdate");
				Physics.Step();
			}
			foreach (var b in Behaviours().Where(b => b.started))
				Call(b, "Update");
			foreach (var timer in timers.ToArray()) {
				if (!timer.owner.gameObject.activeInHierarchy || Time.time < timer.due || !timers.Remove(timer))
					continue;
				if (timer.method != null)
					Call(timer.owner, timer.method);
				else if (timer.routine.MoveNext()) {
					timer.due = Time.time + Wait(timer.routine);
					timers.Add(timer);
				}
			}
			Time.time += Time.deltaTime;
			foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToArray()) {
				destroys.Remove(destroy);
				Remove(destroy.obj);
			}
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>Scaled seconds since the start.</summary>
		public static float time;
		public static float deltaTime => Engine.FrameTime * timeScale;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		/// <summary>The build settings: scene names by build index.</summary>
		public static string[] sceneNames;
		/// <summary>Fills the running scene for a build index.</summary>
		public static Action<int> sceneBuilder;
		public static int loadedLevel;
		/// <summary>Set by Quit, so the host can end.</summary>
		public static bool quitting;

		public static string loadedLevelName => sceneNames[loadedLevel];

		/// <summary>Replaces the scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("URL opened: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			quitting = true;
		}
	}
}
