/*
 * Drives the gameplay scene through Play's command strings and checks what the player sees, hears
 * and saves. It covers level and bike setup on load, the frozen mission statement, the handover
 * from the demo camera after OK or skip, the countdown, the pause panel and its buttons, and coin
 * and settings saving. Each test sets PlayerPrefs or Singleton_Cls fields before "load", because
 * the scene reads them on entry. It then moves time with "wait" and reads results from scene
 * objects, prefs, or lines in Log counted by Count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : Play
{
	[Fact]
	public void Start_places_the_level_paints_the_chosen_bike_and_waits_frozen_behind_the_mission()
	{
		PlayerPrefs.SetInt("Level_To_Load", 2);
		// Level 2 and vehicle 2 are read when the scene loads, and vehicle 2 is expected to paint
		// both the body material and cycly yellow.
		PlayerPrefs.SetInt("Selected_Gun", 2);
		Singleton_Cls.Instance.quality_Integer = 1;
		Do("load My_Game_Play_Scene");
		Assert.True(Distance(Find("SPawn").transform.position, Find("Level(Clone)").transform.position) < 0.001f);
		Assert.Same(Get<PathManager>("Path"), Get<hoMove>("Demo_Camera").pathContainer);
		Assert.Equal(Color.yellow, Get<Renderer>("Body").material.color);
		Assert.Equal(Color.yellow, Get<Game_Play_Script>("Game_Play").cycly.color);
		Assert.StartsWith("Sky", RenderSettings.skybox.name);
		// Quality 1 from Singleton_Cls is applied exactly once on load, which shows up as a single
		// log line.
		Assert.Equal(1, Count("Quality level 1"));
		Assert.True(Get<AudioSource>("Script_Holder").isPlaying);
		// Play stays frozen at timeScale 0 behind the mission statement until OK is pressed.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Mission_Statment"));

		// Vehicle 0 keeps its own colours.
		PlayerPrefs.SetInt("Selected_Gun", 0);
		Do("load My_Game_Play_Scene");
		// A green of 0.5 differs from Color.yellow, so the body kept its own material colour for
		// vehicle 0.
		Assert.Equal(0.5f, Get<Renderer>("Body").material.color.g);
	}

	[Fact]
	public void OK_starts_play_and_10_s_later_the_demo_camera_hands_over_unless_skipped()
	{
		// At 9.9 s the demo camera is still up and high with the game camera and controls hidden;
		// the handover happens at 10 s, checked 0.1 s later.
		Do("load My_Game_Play_Scene", "click OK_Pressed", "wait 9.9");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("Mission_Statment"));
		Assert.True(Find("Camera_Button1").transform.localScale.x > 1);
		Assert.True(Find("Demo_Camera").transform.position.y > 10);
		Assert.True(!Shown("Game_Camera") && !Shown("Controls"));
		Do("wait 0.1");
		Assert.True(Shown("Game_Camera") && Shown("Controls") && !Shown("Demo_Camera") && !Shown("Skip_Button"));

		// SkipDemo hands over straight away, with no wait for the 10 s demo.
		Do("load My_Game_Play_Scene", "click OK_Pressed", "click SkipDemo");
		Assert.True(Shown("Game_Camera") && Shown("Controls") && !Shown("Demo_Camera"));
	}

	[Fact]
	public void The_timer_counts_down_and_at_0_time_is_up()
	{
		Do("load My_Game_Play_Scene", "wait 0.5");
		Assert.Equal("02 : 50", Get<Text>("Time_Text").text);
		Do("click OK_Pressed");
		// Cutting targetTime to 1 makes the text read 00 : 00 within 0.5 s, but Time_Up only
		// appears once the count goes past zero, 0.6 s later.
		MainScript.targetTime = 1;
		Do("wait 0.5");
		Assert.Equal("00 : 00", Get<Text>("Time_Text").text);
		Assert.False(Shown("Time_Up"));
		Do("wait 0.6");
		Assert.True(Shown("Time_Up") && !Shown("Cycle") && !Shown("Pause_Button"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Pause_freezes_and_mutes_behind_the_panel_and_Resume_goes_on()
	{
		Do("load My_Game_Play_Scene", "click OK_Pressed", "click Paused_Pressed");
		Assert.True(Shown("Pause_Panel") && !Shown("SmallCanvas"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// Pausing logs one warning followed by an ad, and resuming then logs one smart banner.
		Assert.Equal(1, Count("Ad: warning, then a SELECTION ad"));
		Do("click Resume_Pressed");
		Assert.True(!Shown("Pause_Panel") && Shown("SmallCanvas"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Count("Ad: smart banner"));
	}

	[Fact]
	public void The_panel_buttons_reload_go_home_go_on_open_the_store_rate_and_quit()
	{
		Do("load My_Game_Play_Scene", "click OK_Pressed");
		GameObject mission = Find("Game_Play");
		Do("click Reload_Pressed");
		Assert.Equal("My_Game_Play_Scene", Engine.Scene);
		Assert.NotSame(mission, Find("Game_Play"));
		Do("click Home_Pressed");
		Assert.Equal("Main_Menu_Scene", Engine.Scene);
		// By this point two big-banner hides have been logged across the Reload and Home clicks.
		Assert.Equal(2, Count("Ad: big banner hidden"));

		Do("load Main_Menu_Scene", "load My_Game_Play_Scene", "click Nex_Level_Pressed");
		Assert.Equal("My_Game_Play_Scene", Engine.Scene);
		Assert.NotSame(mission, Find("Game_Play"));
		Do("click More_Games_Pressed");
		Assert.Equal(1, Count("Open URL " + Ids.paid_url_package_name));
		// Rate_Us is checked only by one extra button click sound, counted against the total
		// before the click.
		int clicks = Count("Play buttonClick");
		Do("click Rate_Us");
		Assert.Equal(clicks + 1, Count("Play buttonClick"));
		// Quitting makes Do return false and logs the quit line.
		Assert.False(Do("click Quit_Pressed"));
		Assert.Equal(1, Count("Quiting Game"));
	}

	[Fact]
	public void Coins_show_on_screen_and_pause_saves_the_settings()
	{
		Do("load My_Game_Play_Scene", "click OK_Pressed");
		// GetCoin and the quality level are set directly; one 0.02 s step refreshes Coin_Text, and
		// "pause" writes the quality to Quality_Integer.
		Game_Play_Script.GetCoin = 3;
		Singleton_Cls.Instance.quality_Integer = 2;
		Do("wait 0.02", "pause");
		Assert.Equal("3", Get<Text>("Coin_Text").text);
		Assert.Equal(2, Pref("Quality_Integer"));
	}
}
