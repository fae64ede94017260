// Stand-in for the Unity engine, not the engine: the host's side of it. The host builds each level
// through BuildScene, holds buttons and runs frames; a frame starts new behaviours, updates the live
// ones, calls the Invokes that are due, then loads the level asked for, if any, and again while a
// loaded level's Start asks for another.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Length of one frame, in seconds.</summary>
		public const float FrameTime = 1f / 32;

		/// <summary>Fills a level with its objects; called when that level loads.</summary>
		public static Action<int> BuildScene;
		public static int LoadedLevel;
		public static bool QuitRequested;
		public static readonly HashSet<string> HeldButtons = new HashSet<string>();

		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static int? pendingLevel;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		internal class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public float timeLeft;
		}

		public static IReadOnlyList<GameObject> LiveObjects { get { return live; } }

		/// <summary>An object that is not live: frames skip it and Find does not see it.</summary>
		public static GameObject NewPrefab(string name)
		{
			GameObject prefab = new GameObject(name);
			live.Remove(prefab);
			return prefab;
		}

		/// <summary>Drops the live objects, builds the level and starts it at once, so its first frame can be tapped.</summary>
		public static void LoadLevel(int level)
		{
			live.Clear();
			invokes.Clear();
			started.Clear();
			pendingLevel = null;
			LoadedLevel = level;
			BuildScene(level);
			StartNew();
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds && !QuitRequested; t += FrameTime) { RunFrame(); }
		}

		public static void RunFrame()
		{
			Time.deltaTime = FrameTime;
			StartNew();
			foreach (MonoBehaviour behaviour in Behaviours(b => true)) { Call(behaviour, "Update"); }
			foreach (PendingInvoke pending in invokes.ToArray())
			{
				pending.timeLeft -= FrameTime;
				if (pending.timeLeft <= 0)
				{
					invokes.Remove(pending);
					Call(pending.target, pending.method);
				}
			}
			while (pendingLevel.HasValue) { LoadLevel(pendingLevel.Value); }
		}

		/// <summary>Calls Start once on each behaviour not yet started, also on those that Start creates.</summary>
		static void StartNew()
		{
			List<MonoBehaviour> toStart;
			while ((toStart = Behaviours(b => !started.Contains(b))).Count > 0)
			{
				foreach (MonoBehaviour behaviour in toStart)
				{
					started.Add(behaviour);
					Call(behaviour, "Start");
				}
			}
		}

		static List<MonoBehaviour> Behaviours(Predicate<MonoBehaviour> match)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in live.ToArray())
			{
				foreach (Component component in go.components)
				{
					if (component is MonoBehaviour behaviour && match(behaviour)) { found.Add(behaviour); }
				}
			}
			return found;
		}

		/// <summary>Calls a method by name, if the behaviour has it; an exception is logged, as Unity does.</summary>
		static void Call(MonoBehaviour target, string method)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info == null) { return; }
			Catching(() => info.CreateDelegate<Action>(target)());
		}

		/// <summary>Runs an action; an exception it throws is printed and the game goes on.</summary>
		public static bool Catching(Action action)
		{
			try
			{
				action();
				return true;
			}
			catch (Exception e)
			{
				Console.WriteLine($"exception {e.GetType().Name}: {e.Message}");
				return false;
			}
		}
	}
}
