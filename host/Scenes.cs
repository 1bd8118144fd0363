// The scenes in build order, composed as the scene files would be: the objects that the scripts use and
// look up, their public fields set, art as blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each compose method runs inside Engine.Load after the old roots are cleared, so every object
/// made here lands in Engine.Roots of the scene being loaded. Roots order, which is creation order
/// here, is the order in which the frame loop wakes and updates scripts.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Clearing first keeps a second call from adding each scene twice. A scene's list position
		// is the build index that Application.loadedLevel and LoadLevel(int) use, and index 0, the
		// splash, is the scene Program.Main loads first.
		Engine.Scenes.Clear();
		Engine.Scenes.Add(("Splash_Scene", Splash));
		Engine.Scenes.Add(("Main_Menu_Scene", MainMenu));
		Engine.Scenes.Add(("Weapon_Selection_Scene", WeaponSelection));
		Engine.Scenes.Add(("Level_Selection_Scene", LevelSelection));
		Engine.Scenes.Add(("My_Game_Play_Scene", GamePlay));
		Engine.Scenes.Add(("Cube_Movement_Scene", CubeMovement));
	}

	static GameObject Make(string name, bool active = true)
	{
		GameObject made = new GameObject(name);
		// An inactive object is skipped by Find, Send and the frame loop until something activates
		// it. Its scripts then get Awake, OnEnable and Start on the next frame.
		made.SetActive(active);
		return made;
	}

	static T Make<T>(string name, bool active = true) where T : Component, new() => Make(name, active).AddComponent<T>();

	static GameObject Child(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject child = Make(name);
		// With worldPositionStays false the local values stay as they are. SetParent also takes
		// the object out of Engine.Roots, so it is reached only through its parent.
		child.transform.SetParent(parent.transform, false);
		// Set after parenting, so it is relative to the parent: a child at (0, 2, 0) of an
		// unrotated parent at (0, 0, 100) sits at (0, 2, 100).
		child.transform.localPosition = localPosition;
		return child;
	}

	static Material Paint(string name, Color color) => new Material(Shader.Find("Standard")) { name = name, color = color };

	static AudioSource Sound(string name, bool enabled = true)
	{
		AudioSource source = Make<AudioSource>(name);
		// The clip is a blank placeholder named after its object, so playing it prints that name.
		source.clip = new AudioClip(name);
		source.enabled = enabled;
		return source;
	}

	// Every scene's Script_Holder, with a blank clip for each of AudioScript's clips.
	static void ScriptHolder()
	{
		AudioScript audio = Make<AudioScript>("Script_Holder");
		// Reflection fills every public AudioClip field of AudioScript, each with a blank clip
		// named after its field, so none of those fields is left null.
		foreach (var field in typeof(AudioScript).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(audio, new AudioClip(field.Name));
	}

	static void Splash()
	{
		ScriptHolder();
		Make<Splash_To_Main_Script>("Splash");
	}

	// The main menu has no script of its own: this scene holds the Script_Holder and the decor.
	static void MainMenu()
	{
		ScriptHolder();
		Make<RotationHelper>("Wheel");
		Make<ROtatehaeli1>("Helicopter").Speed = 90;
		Renderer road = Make<Renderer>("Road");
		road.sharedMaterial = Paint("Road", new Color(1, 1, 1, 1));
		road.gameObject.AddComponent<Texture_Mover_Script>();
	}

	static void WeaponSelection()
	{
		ScriptHolder();
		Weapon_Selection_Script shop = Make<Weapon_Selection_Script>("Weapon_Selection");
		// Four inactive vehicle objects, Vehicle0 to Vehicle3, paired by position with the four
		// prices below.
		shop.Vehicles = Enumerable.Range(0, 4).Select(i => Make("Vehicle" + i, false)).ToArray();
		shop.Vehicles_Price = new[] { 0, 1000, 2000, 3000 };
		shop.V_Price_Text = Make<Text>("V_Price_Text");
		shop.Total_Earning_text = Make<Text>("Total_Earning_text");
		shop.buy_Button = Make("buy_Button", false);
		shop.Select_Button = Make("Select_Button");
		shop.Lock = Make("Lock", false);
		shop.Are_You_Sure = Make("Are_You_Sure", false);
		shop.BackGround = Make("BackGround");
		shop.Not_Enough_Money = Make("Not_Enough_Money", false);
		shop.Right_Button = Make("Right_Button");
		shop.Left_Button = Make("Left_Button");
		shop.RIght_Arrow = Make("RIght_Arrow");
		shop.Left_Arrow = Make("Left_Arrow");
		shop.Loading_Bar = Make<Image>("Loading_Bar");
		shop.Loading_Image = Make("Loading_Image", false);
	}

	static void LevelSelection()
	{
		ScriptHolder();
		Level_Selection_Script levels = Make<Level_Selection_Script>("Level_Selection");
		// Range(1, 10) gives ten objects, Level1 to Level10, each with a Button; the ten locks are
		// made active.
		levels.Level_Buttons = Enumerable.Range(1, 10).Select(i => Make<Button>("Level" + i).gameObject).ToArray();
		levels.Locks = Enumerable.Range(1, 10).Select(i => Make("Lock" + i)).ToArray();
		levels.Loading_Image = Make("Loading_Image");
		levels.Loading_Background = Make("Loading_Background");
		levels.Loading_Bar = Make<Image>("Loading_Bar");
	}

	static void GamePlay()
	{
		ScriptHolder();

		// The bike, with its three stunt views and its body.
		GameObject cycle = Make("Cycle");
		cycle.tag = "Player";
		cycle.AddComponent<Rigidbody>();
		cycle.AddComponent<Collider>();
		for (int i = 1; i <= 3; i++)
			Child("Stunt_Point" + i, cycle, new Vector3(i * 4 - 8, 3, -6));
		Renderer body = Child("Body", cycle, new Vector3(0, 0, 0)).AddComponent<Renderer>();
		body.sharedMaterial = Paint("Body", new Color(0.5f, 0.5f, 0.5f, 1));

		GameObject gameCamera = Make("Game_Camera", false);
		gameCamera.AddComponent<ThirdPersonCamera.Follow>();
		gameCamera.AddComponent<ThirdPersonCamera.CameraController>();
		gameCamera.transform.position = new Vector3(0, 10, -30);
		GameObject demoCamera = Make("Demo_Camera");
		// The pathContainer of hoMove is left unset here, and hoMove stays still while it is null.
		demoCamera.AddComponent<hoMove>();
		PathManager path = Make<PathManager>("Path");
		// The path sits at the origin, so the waypoints' world positions equal their local ones:
		// (0, 20, 0), then (0, 20, 200).
		path.waypoints = new[] { Child("Waypoint1", path.gameObject, new Vector3(0, 20, 0)), Child("Waypoint2", path.gameObject, new Vector3(0, 20, 200)) }
			.Select(g => g.transform).ToArray();

		// The level prefab: one trigger for each tag that the bike reacts to, named after its tag.
		GameObject level = Make("Level");
		// Once taken out of the roots, the prefab is never listed by Objects, so Find, Send and
		// the frame loop skip it and its children. Copies made by Object.Instantiate are new roots
		// and do run.
		Engine.Roots.Remove(level);
		string[] tags = { "Stunt_Start_Point", "Big_One", "Faily", "coin", "Point", "AGainStart", "Success_Point" };
		for (int i = 0; i < tags.Length; i++)
		{
			// The triggers sit 20 apart along z, from 20 for Stunt_Start_Point to 140 for
			// Success_Point. Each is named after its tag, and only a copy's root gets "(Clone)",
			// so the host's touch command can reach a copied trigger by that name.
			GameObject trigger = Child(tags[i], level, new Vector3(0, 0, 20 * i + 20));
			trigger.tag = tags[i];
			trigger.AddComponent<Collider>();
		}
		// Child 3 is the coin trigger, which spins; child 4, Point, carries a Flag 2 above it.
		level.transform.GetChild(3).gameObject.AddComponent<ROtatehaeli>().Speed = 90;
		Child("Flag", level.transform.GetChild(4).gameObject, new Vector3(0, 2, 0));

		GameObject controls = Make("Controls", false);
		GameObject smallCanvas = Make("SmallCanvas");
		GameObject failPanel = Make("Fail_Panel", false);

		Game_Play_Script play = Make<Game_Play_Script>("Game_Play");
		play.cam = demoCamera;
		// All twelve entries point at the same path and the same level prefab, so every level
		// index gets one layout.
		play.Path = Enumerable.Repeat(path, 12).ToArray();
		play.lvl = Enumerable.Repeat(level, 12).ToArray();
		play.SPawn = Make("SPawn").transform;
		play.SPawn.position = new Vector3(0, 0, 10);
		play.playerbody = new[] { body.gameObject };
		play.Matbody1 = Paint("Green", Color.green);
		play.Matbody2 = Paint("Yellow", Color.yellow);
		play.Matbody3 = Paint("Red", Color.red);
		play.cycly = Paint("Cycle", new Color(0.5f, 0.5f, 0.5f, 1));
		play.skybox1 = Paint("Sky1", new Color(0, 0, 1, 1));
		play.skybox2 = Paint("Sky2", new Color(0, 0, 1, 1));
		play.skybox3 = Paint("Sky3", new Color(0, 0, 1, 1));
		play.skybox4 = Paint("Sky4", new Color(0, 0, 1, 1));
		play.Camera_Button1 = Make("Camera_Button1");
		play.Camera_Button2 = Make("Camera_Button2");
		play.Camera_Button3 = Make("Camera_Button3");
		play.control = controls;
		play.CompletePanel = Make("CompletePanel", false);
		play.Getcointext = Make<Text>("Coin_Text");

		// MainScript before Buttons_Script, so that the freeze behind the mission statement stands.
		MainScript main = Make<MainScript>("Main");
		main.ChotaRCC = cycle;
		main.TimeText = Make<Text>("Time_Text");
		main.Time_Up = Make("Time_Up", false);
		main.pause_Button = Make("Pause_Button");

		// Made after Main, so it comes later in Engine.Roots and its Start and each Update run
		// after MainScript's.
		Buttons_Script buttons = Make<Buttons_Script>("Buttons");
		buttons.Pause_Panel = Make("Pause_Panel", false);
		buttons.Democamera = demoCamera;
		buttons.controlcnvs = controls;
		buttons.playercam = gameCamera;
		buttons.SmallCanvas = smallCanvas;
		buttons.Mission_Statment = Make("Mission_Statment");
		buttons.skipbtn = Make("Skip_Button");

		// Cycle is made earlier than Game_Play, Main and Buttons, so in each pass of the frame
		// loop this script runs before theirs.
		CollisionTriggering_Script bike = cycle.AddComponent<CollisionTriggering_Script>();
		bike.Game_Camera = gameCamera;
		bike.Win_Panel = Make("Win_Panel", false);
		bike.AgainStartpoint = Make("AgainStartpoint");
		bike.FailPanel = failPanel;
		bike.Camera_Button = Make("Camera_Button");
		bike.Canvas_To_Hide = smallCanvas;
		bike.Fadeimg = Make("Fadeimg", false);
		bike.coinsound = Sound("coinsound").gameObject;
		bike.chancesound = Sound("chancesound").gameObject;
		// Parts1 carries a disabled AudioSource and Parts2 nothing; the loop below deactivates
		// both objects.
		bike.Parts = new[] { Sound("Parts1", false).gameObject, Make("Parts2") };
		foreach (GameObject part in bike.Parts)
			part.SetActive(false);
		bike.Oooh_Sound = Sound("Oooh");
		bike.aah_Clip1 = new AudioClip("aah1");
		bike.aah_Clip2 = new AudioClip("aah2");
		bike.aah_Clip3 = new AudioClip("aah3");
		bike.aah_Clip4 = new AudioClip("aah4");
		bike.aah_Clip5 = new AudioClip("aah5");
		bike.Totalchancetext = Make<Text>("Chance_Text");

		Fail_Script fail = Make<Fail_Script>("Fail");
		fail.Camera = gameCamera;
		fail.Fail_Panel = failPanel;
	}

	static void CubeMovement()
	{
		ScriptHolder();
		// The cube carries a Collider, so touch Cube Capsule passes a collider to each side; the
		// capsule is tagged Capsule and placed at z = 5.
		Make<Collider>("Cube").gameObject.AddComponent<Cube_Movement>();
		GameObject capsule = Make<Collider>("Capsule").gameObject;
		capsule.tag = "Capsule";
		capsule.transform.position = new Vector3(0, 0, 5);
	}
}
