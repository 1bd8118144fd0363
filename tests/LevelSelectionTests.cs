/*
 * Checks the level-selection scene. On entry it unlocks buttons and hides lock images up to the
 * saved Level_To_Load, and it applies and saves quality and sound from Singleton_Cls. LoadLevel
 * saves the choice, switches sounds and fills a loading bar before opening gameplay, and Back
 * opens the shop.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : Play
{
	[Fact]
	public void Entry_unlocks_the_saved_levels_and_applies_the_settings()
	{
		// With level 3 saved, buttons 1 to 3 are enabled and level 4 stays locked.
		PlayerPrefs.SetInt("Level_To_Load", 3);
		Singleton_Cls.Instance.quality_Integer = 2;
		Singleton_Cls.Instance.Sound_Mode = 1;
		Do("load Level_Selection_Scene");
		Assert.True(Get<Button>("Level3").enabled);
		Assert.False(Get<Button>("Level4").enabled);
		Assert.True(!Shown("Lock3") && Shown("Lock4"));
		Assert.Equal(1, Count("Quality level 2"));
		Assert.Equal(2, Pref("Quality_Integer"));
		Assert.Equal(1, Pref("Sound_Value"));
		// Sound_Mode 1 mutes the listener, while the music source still reports that it is
		// playing.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Get<AudioSource>("Script_Holder").isPlaying);

		// Unset counts as 1, 11 is lowered to 10, and Sound_Mode 0 leaves the sound on.
		Singleton_Cls.Instance.Sound_Mode = 0;
		PlayerPrefs.SetInt("Level_To_Load", 0);
		Do("load Level_Selection_Scene");
		Assert.True(Get<Button>("Level1").enabled && !Get<Button>("Level2").enabled);
		Assert.Equal(1, AudioListener.volume);
		// A saved 11 is lowered to 10 and written back to prefs.
		PlayerPrefs.SetInt("Level_To_Load", 11);
		Do("load Level_Selection_Scene");
		Assert.Equal(10, Pref("Level_To_Load"));
		Assert.True(Get<Button>("Level10").enabled && !Shown("Lock10"));
	}

	[Fact]
	public void LoadLevel_saves_the_level_fills_the_bar_and_then_opens_the_gameplay()
	{
		PlayerPrefs.SetInt("Level_To_Load", 5);
		// LoadLevel 3 overwrites the saved 5 with 3, stops the music and plays the click and
		// loading sounds.
		Do("load Level_Selection_Scene", "click LoadLevel 3");
		Assert.Equal(3, Pref("Level_To_Load"));
		Assert.False(Get<AudioSource>("Script_Holder").isPlaying);
		Assert.Equal(1, Count("Play buttonClick"));
		Assert.Equal(1, Count("Play Loading_Sound"));
		Assert.True(Shown("Loading_Image"));
		// At 16.5 s the bar stands at 0.991, and the gameplay scene opens within the next second.
		Do("wait 16.5");
		Assert.Equal(0.991f, Get<Image>("Loading_Bar").fillAmount, 3);
		Do("wait 1");
		Assert.Equal("My_Game_Play_Scene", Engine.Scene);

		// Picking an earlier level keeps the later ones unlocked.
		Do("load Level_Selection_Scene");
		Assert.True(Get<Button>("Level5").enabled && !Get<Button>("Level6").enabled);
	}

	[Fact]
	public void Back_goes_to_the_shop()
	{
		Do("load Level_Selection_Scene", "click Back_Button_Pressed");
		Assert.Equal("Weapon_Selection_Scene", Engine.Scene);
	}
}
