// Stand-in for the Unity player: its scene loading and frame loop (Awake, OnEnable, Start, Update,
// coroutines and Invoke), with Time, Input, PlayerPrefs, Debug, Random, Application, SceneManager,
// QualitySettings and RenderSettings as the scripts call them. Not Unity: the host and the tests drive
// it, one frame being 1/60 s of real time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// The scenes in build order, each with what composes it.
		public static List<(string name, Action compose)> Scenes = new List<(string, Action)>();
		public static List<GameObject> Roots = new List<GameObject>();
		public static string Scene;
		public static bool QuitRequested;
		internal static string pending;
		internal static KeyCode key;
		static double clock;
		static int frame;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public int frame;
		}

		// The old scene's objects, coroutines and Invokes go; the new scene is composed and woken.
		public static void Load(string name)
		{
			int index = Scenes.FindIndex(s => s.name == name);
			if (index < 0)
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build");
				return;
			}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.awoken && behaviour.enabled)
					behaviour.Send("OnDisable");
			Roots.Clear();
			routines.Clear();
			pending = null;
			Scene = name;
			Scenes[index].compose();
			Wake(Behaviours());
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Frame();
		}

		public static void Press(KeyCode pressed)
		{
			key = pressed;
			Frame();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Time.timeScale / 60f;
			List<MonoBehaviour> all = Behaviours();
			Wake(all);
			foreach (MonoBehaviour behaviour in all)
				if (behaviour.started && Live(behaviour))
					behaviour.Send("Update");
			clock += Time.timeScale / 60.0;
			Time.time = (float)clock;
			foreach (Routine routine in routines.ToArray())
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (routine.due < 0 ? frame > routine.frame : clock + 1e-6 >= routine.due)
					Resume(routine);
			key = KeyCode.None;
			if (pending != null)
				Load(pending);
		}

		// Sends a message to every active object of the scene.
		public static void Send(string message, object value = null)
		{
			foreach (GameObject g in Objects().Where(g => g.activeInHierarchy))
				g.SendMessage(message, value);
		}

		// The scene's objects, parents before their children.
		public static List<GameObject> Objects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in Roots.ToArray())
				AddTree(root, all);
			return all;
		}

		static void AddTree(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (Transform child in g.transform.children)
				AddTree(child.gameObject, all);
		}

		static List<MonoBehaviour> Behaviours() => Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

		// Awake and OnEnable for every new active script, then Start for each before its first Update; a
		// loaded scene gets both at once, so that what it shows before its first frame has started.
		static void Wake(List<MonoBehaviour> all)
		{
			foreach (MonoBehaviour behaviour in all)
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.awoken = true;
					behaviour.Send("Awake");
					if (behaviour.enabled)
						behaviour.Send("OnEnable");
				}
			foreach (MonoBehaviour behaviour in all)
				if (!behaviour.started && Live(behaviour))
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
		}

		// Runs the routine up to its first yield now, as Unity does.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Resume(new Routine { owner = owner, body = body });
		}

		static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			routine.due = routine.body.Current is WaitForSeconds wait ? clock + wait.seconds : -1;
			routine.frame = frame;
			routines.Add(routine);
		}
	}

	public static class Time
	{
		// Outlives scene loads.
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
	}

	public enum KeyCode { None, A, D, S, W }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == Engine.key;
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values = new Dictionary<string, int>();

		// Keeps the values in this file: read now, written on each change.
		public static void Open(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.Scenes.FindIndex(s => s.name == Engine.Scene);

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.Scenes[index].name);
		}

		// The host ends after this frame; a test's process goes on.
		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL " + url);
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
		{
			Debug.Log("Quality level " + index);
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene changes at the end of the frame.
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}
	}
}
