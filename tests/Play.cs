using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Engine state is global: each test starts fresh, with empty PlayerPrefs in a temporary file,
// timeScale 1 and the host's scenes, and reads what the game prints.
public abstract class Play
{
	protected readonly StringWriter Log = new StringWriter();

	protected Play()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "stunt-bike-tests.prefs");
		File.Delete(prefs);
		PlayerPrefs.Open(prefs);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.QuitRequested = false;
		new Singleton_Cls();
		Console.SetOut(Log);
		Scenes.Register();
	}

	// Types the commands as a user does; false once the game has quit.
	protected static bool Do(params string[] commands)
	{
		bool running = true;
		foreach (string command in commands)
			running = Program.Command(command);
		return running;
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	protected int Count(string line) => Regex.Matches(Log.ToString(), Regex.Escape(line)).Count;

	protected static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
}
