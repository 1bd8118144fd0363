// The start: does the Unity player's part for the game's scripts. It composes the scenes (Scenes.cs),
// runs the frames of the engine stand-in and takes one typed command a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const string Usage = "commands: wait S | click METHOD [N] | key K | touch A B | leave A B | load SCENE | show | pause | quit";

	public static void Main()
	{
		PlayerPrefs.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "Stunt_Bike", "PlayerPrefs.txt"));
		Scenes.Register();
		Engine.Load(Engine.Scenes[0].name);
		while (Command(Console.ReadLine() ?? "quit"))
		{
		}
	}

	// Runs one command; false once the game has quit.
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? "" : words[0])
			{
				case "wait":
					Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
					break;
				case "click":
					Click(words[1], words.Length > 2 ? int.Parse(words[2]) : (object)null);
					break;
				case "key":
					Engine.Press(Enum.Parse<KeyCode>(words[1], true));
					break;
				case "touch":
					Trigger(words[1], words[2], "OnTriggerEnter");
					break;
				case "leave":
					Trigger(words[1], words[2], "OnTriggerExit");
					break;
				case "load":
					Engine.Load(words[1]);
					break;
				case "show":
					Show();
					break;
				case "pause":
					Engine.Send("OnApplicationPause", true);
					break;
				case "quit":
					Engine.Send("OnApplicationQuit");
					return false;
				default:
					Console.WriteLine(Usage);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine(Usage);
		}
		return Engine.QuitRequested ? Command("quit") : true;
	}

	// What a UI button does: calls the public method on the active script that has it.
	static void Click(string method, object value)
	{
		GameObject target = Engine.Objects().FirstOrDefault(g => g.activeInHierarchy && g.GetComponent<MonoBehaviour>() != null
			&& g.GetComponent<MonoBehaviour>().GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
		if (target == null)
			Console.WriteLine("No active script has " + method);
		else
			target.SendMessage(method, value);
		Engine.Frame();
	}

	// A's collider enters or leaves B's trigger; each side is given the other's collider.
	static void Trigger(string a, string b, string message)
	{
		GameObject first = GameObject.Find(a), second = GameObject.Find(b);
		if (first == null || second == null)
		{
			Console.WriteLine("No active object " + (first == null ? a : b));
			return;
		}
		first.SendMessage(message, second.GetComponent<Collider>());
		second.SendMessage(message, first.GetComponent<Collider>());
		Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine(Engine.Scene + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (GameObject g in Engine.Objects().Where(g => g.activeInHierarchy))
		{
			string line = "  " + g.name + " " + g.transform.position + " " + g.transform.rotation;
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			Button button = g.GetComponent<Button>();
			if (text != null)
				line += text.enabled ? " text \"" + text.text + "\"" : " text hidden";
			if (image != null)
				line += " fill " + image.fillAmount.ToString("F3", CultureInfo.InvariantCulture);
			if (button != null)
				line += button.enabled ? " button on" : " button off";
			Console.WriteLine(line);
		}
	}
}
