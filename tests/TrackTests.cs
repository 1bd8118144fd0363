/*
 * Tests the track after the bike is set riding, with "touch" and "leave" sending the bike's
 * contacts with named triggers. Coins, checkpoint lives, restarts, stunt slow motion with a
 * stepping camera, falls, the finish and the Failer, Succedder and Done paths are checked through
 * scene objects, prefs, timeScale and Log lines. Log is not cleared between Ride calls in one
 * test, so counts add up across them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// On the track after the mission statement and the demo, as the bike touches the level's triggers.
public class TrackTests : Play
{
	/// <summary>
	/// Sets the level, dismisses the mission with OK and skips the demo, so the game camera and
	/// controls are live.
	/// </summary>
	void Ride(int level = 0)
	{
		PlayerPrefs.SetInt("Level_To_Load", level);
		Do("load My_Game_Play_Scene", "click OK_Pressed", "click SkipDemo");
	}

	/// <summary>
	/// True only when both camera scripts are enabled; stunts, Failer and Succedder turn them off.
	/// </summary>
	static bool Following => Get<ThirdPersonCamera.Follow>("Game_Camera").enabled && Get<ThirdPersonCamera.CameraController>("Game_Camera").enabled;

	[Fact]
	public void A_coin_is_taken_once_counted_shown_and_heard()
	{
		Ride();
		// One touch removes the coin, sets GetCoin and Coin_Text to 1 and plays its sound.
		Do("touch Cycle coin");
		Assert.False(Shown("coin"));
		Assert.Equal(1, Game_Play_Script.GetCoin);
		Assert.Equal("1", Get<Text>("Coin_Text").text);
		Assert.Equal(1, Count("Play coinsound"));
	}

	[Fact]
	public void A_checkpoint_adds_one_life_and_moves_the_restart_point_there()
	{
		Ride();
		// A second touch adds no second life; Flag is hidden, the restart point moves to the
		// checkpoint, and Point goes once the bike leaves it.
		Do("touch Cycle Point", "touch Cycle Point");
		Assert.False(Shown("Flag"));
		Assert.Equal(1, Count("Play chancesound"));
		Assert.Equal("1", Get<Text>("Chance_Text").text);
		Assert.True(Distance(Find("Point").transform.position, Find("AgainStartpoint").transform.position) < 0.001f);
		Do("leave Cycle Point");
		Assert.False(Shown("Point"));
	}

	[Fact]
	public void A_restart_uses_a_life_to_put_the_bike_back_and_without_one_does_nothing()
	{
		Ride();
		// With no lives, AGainStart leaves the bike at the origin.
		Do("touch Cycle AGainStart");
		Assert.True(Distance(new Vector3(0, 0, 0), Find("Cycle").transform.position) < 0.001f);
		// The one life moves the bike to the checkpoint, drops the count to 0, and holds it
		// kinematic with the fade and parts shown for one second.
		Do("touch Cycle Point", "leave Cycle Point", "touch Cycle AGainStart");
		Assert.True(Distance(Find("AgainStartpoint").transform.position, Find("Cycle").transform.position) < 0.001f);
		Assert.Equal("0", Get<Text>("Chance_Text").text);
		Assert.True(Get<Rigidbody>("Cycle").isKinematic);
		Assert.True(Shown("Fadeimg") && Shown("Parts1") && Shown("Parts2"));
		Do("wait 1");
		Assert.False(Get<Rigidbody>("Cycle").isKinematic);
		Assert.True(!Shown("Fadeimg") && !Shown("Parts1") && !Shown("Parts2"));
	}

	[Fact]
	public void A_stunt_slows_time_once_and_the_camera_steps_through_three_views()
	{
		Ride();
		// Four seconds into the stunt, time runs at a quarter speed, both follow scripts are off
		// and the camera sits near Stunt_Point2.
		Do("touch Cycle Stunt_Start_Point", "wait 4");
		Assert.Equal(0.25f, Time.timeScale);
		Assert.False(Get<ThirdPersonCamera.Follow>("Game_Camera").enabled || Get<ThirdPersonCamera.CameraController>("Game_Camera").enabled);
		Assert.True(Shown("Camera_Button"));
		Assert.True(Distance(Find("Stunt_Point2").transform.position, Find("Game_Camera").transform.position) < 0.5f);
		Do("click Camera_Increment", "wait 4");
		Assert.True(Distance(Find("Stunt_Point3").transform.position, Find("Game_Camera").transform.position) < 0.5f);
		// The views cycle, so after Stunt_Point3 the next stunt starts back at Stunt_Point1.
		Do("click Camera_Increment", "touch Cycle Stunt_Start_Point", "wait 4");
		Assert.True(Distance(Find("Stunt_Point1").transform.position, Find("Game_Camera").transform.position) < 0.5f);
	}

	[Fact]
	public void A_big_jump_plays_an_aah()
	{
		Ride();
		Do("touch Cycle Big_One");
		Assert.Equal(1, Count("Play aah"));
	}

	[Fact]
	public void Falling_shows_the_fail_panel_warns_of_an_ad_the_first_time_and_freezes()
	{
		Ride();
		Do("touch Cycle Faily");
		Assert.True(Shown("Fail_Panel"));
		Assert.Equal(0, Time.timeScale);
		// A second fall logs no second ad warning.
		Do("touch Cycle Faily");
		Assert.Equal(1, Count("Ad: warning, then a GP ad"));
	}

	[Fact]
	public void The_finish_brings_the_camera_back_and_6_s_later_wins_500_and_the_next_level()
	{
		// A reward of 500 on top of 100 gives 600, and level 3 moves to 4.
		PlayerPrefs.SetInt("Total_Earning", 100);
		Ride(3);
		Do("touch Cycle Stunt_Start_Point", "touch Cycle Success_Point");
		Assert.Equal(1, Count("Play Complete"));
		Assert.True(Following);
		Assert.False(Shown("Camera_Button"));
		Assert.Equal(1, Time.timeScale);
		Do("wait 5.9");
		Assert.False(Shown("Win_Panel"));
		Do("wait 0.1");
		Assert.True(Shown("Win_Panel") && !Shown("SmallCanvas"));
		Assert.Equal(600, Pref("Total_Earning"));
		Assert.Equal(4, Pref("Level_To_Load"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Failer_turns_the_camera_on_the_bike_and_1_s_later_fails_while_Succedder_only_turns_it()
	{
		Ride();
		Do("click Failer");
		Assert.False(Following);
		// The camera's rotation leaves identity, meaning it turned toward the bike.
		Assert.NotEqual(Quaternion.identity, Find("Game_Camera").transform.rotation);
		Assert.Equal(1, Count("Play Failed"));
		Do("wait 0.9");
		Assert.False(Shown("Fail_Panel"));
		Do("wait 0.1");
		Assert.True(Shown("Fail_Panel"));
		Assert.Equal(1, Count("Ad: warning, then a GP ad"));
		Assert.Equal(0, Time.timeScale);

		Ride();
		// Failed stays at 1 from the Failer run, so Succedder plays no sound, shows no panel and
		// leaves time running.
		Do("click Succedder", "wait 1");
		Assert.False(Following);
		Assert.Equal(1, Count("Play Failed"));
		Assert.False(Shown("Fail_Panel"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Done_takes_the_controls_and_3_s_later_completes_the_mission_within_MaxLevels()
	{
		Ride(3);
		// Done is set directly; the complete panel appears at 3 s, with 0 + 500 = 500 earned and
		// level 3 moved to 4.
		Game_Play_Script.Done = true;
		Do("wait 2.9");
		Assert.False(Shown("Controls") || Shown("CompletePanel"));
		Do("wait 0.1");
		Assert.True(Shown("CompletePanel"));
		Assert.Equal(500, Pref("Total_Earning"));
		Assert.Equal(4, Pref("Level_To_Load"));
		Assert.Equal(0, Time.timeScale);

		// The last level stays selected.
		Ride(10);
		Game_Play_Script.Done = true;
		Do("wait 3");
		Assert.Equal(10, Pref("Level_To_Load"));
	}
}
