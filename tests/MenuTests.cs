/*
 * Covers the menu-side scripts. The splash scene copies saved prefs into Singleton_Cls and opens
 * the main menu at 3 s. AudioScript plays music and clicks only while
 * StaticVariables.soundsEnabled is set and maps each play method to one clip. Further tests cover
 * the main menu's turning and scrolling decor, the keyboard cube mover with its capsule goal, and
 * MaterialFactory's per-shader cache.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Splash_puts_the_saved_settings_into_Singleton_Cls_and_opens_the_main_menu_3_s_later()
	{
		PlayerPrefs.SetInt("Quality_Integer", 2);
		PlayerPrefs.SetInt("Sound_Value", 1);
		Do("load Splash_Scene", "wait 2.9");
		Assert.Equal(2, Singleton_Cls.Instance.quality_Integer);
		Assert.Equal(1, Singleton_Cls.Instance.Sound_Mode);
		Assert.Equal("Splash_Scene", Engine.Scene);
		Do("wait 0.1");
		Assert.Equal("Main_Menu_Scene", Engine.Scene);
	}

	[Fact]
	public void AudioScript_plays_music_and_clicks_only_while_sounds_are_enabled_and_each_clip_from_its_own_method()
	{
		Do("load Main_Menu_Scene");
		AudioSource music = Get<AudioSource>("Script_Holder");
		// With sounds disabled, neither the music nor the click has any effect; the flag is
		// restored before the checks.
		StaticVariables.soundsEnabled = false;
		Do("click playMusic -1", "click playButtonClickSound");
		StaticVariables.soundsEnabled = true;
		Assert.False(music.isPlaying);
		Assert.Equal(0, Count("Play buttonClick"));
		Do("click playMusic -1", "click playButtonClickSound");
		Assert.True(music.isPlaying);
		Assert.Equal(1, Count("Play buttonClick"));
		// playMusic -2 stops the music that -1 started.
		Do("click playMusic -2");
		Assert.False(music.isPlaying);

		var clips = new Dictionary<string, string>
		{
			["playHornClickSound"] = "horn", ["playFailSound"] = "Failed", ["playCompleteSound"] = "Complete",
			["playMailBoxSound"] = "MailBoxClip", ["playMetalFenceSound"] = "MetalFenceClip", ["playBarrelClipSound"] = "BarrelClip",
			["playStreetLightsSound"] = "StreetLightsClip", ["playwoodenclipSound"] = "woodenclip",
			["playBrickWallCollisionSound"] = "BrickWallCollisionClip", ["playLoadingSound"] = "Loading_Sound",
		};
		foreach (var pair in clips)
		{
			Do("click " + pair.Key);
			// Only the end of Log is checked, so each click must print "Play <clip>" as its last
			// line.
			Assert.EndsWith("Play " + pair.Value + System.Environment.NewLine, Log.ToString());
		}
	}

	[Fact]
	public void Main_menu_decor_turns_and_scrolls_with_time()
	{
		Do("load Main_Menu_Scene", "wait 1");
		float offset = Get<Renderer>("Road").material.mainTextureOffset.x;
		// Rotations are read after 1 s, and the road's texture offset then drops by 1 over the
		// next second.
		Assert.Equal(0.087f, Find("Wheel").transform.rotation.x, 2);
		Assert.Equal(-0.707f, Find("Helicopter").transform.rotation.x, 2);
		Do("wait 1");
		Assert.Equal(offset - 1, Get<Renderer>("Road").material.mainTextureOffset.x, 2);
	}

	[Fact]
	public void Keyboard_mover_moves_a_unit_a_press_and_the_capsule_completes_the_level_once()
	{
		PlayerPrefs.SetInt("Level_To_Load", 10);
		// W and D each move the cube one unit, and S and A bring it back to the origin.
		Do("load Cube_Movement_Scene", "key W", "key D", "wait 0.1");
		Assert.True(Distance(new Vector3(1, 0, 1), Find("Cube").transform.position) < 0.001f);
		Do("key S", "key A");
		Assert.True(Distance(new Vector3(0, 0, 0), Find("Cube").transform.position) < 0.001f);

		// Two touches still play Complete once and raise Level_To_Load from 10 to 11 only once.
		Do("touch Cube Capsule", "touch Cube Capsule");
		Assert.Equal(1, Count("Play Complete"));
		Assert.Equal(11, Pref("Level_To_Load"));
		// Level selection opens 4 s after completion, not at 3.9 s.
		Do("wait 3.9");
		Assert.Equal("Cube_Movement_Scene", Engine.Scene);
		Do("wait 0.1");
		Assert.Equal("Level_Selection_Scene", Engine.Scene);
	}

	[Fact]
	public void Keyboard_mover_load_Next_Leve_adds_2_and_opens_the_level_selection()
	{
		Do("load Cube_Movement_Scene", "click load_Next_Leve");
		// An unset LevelNumber reads as 0, so adding 2 leaves 2.
		Assert.Equal(2, Pref("LevelNumber"));
		Assert.Equal("Level_Selection_Scene", Engine.Scene);
	}

	[Fact]
	public void MaterialFactory_caches_one_material_a_shader_and_disposes_them_all()
	{
		MaterialFactory factory = new MaterialFactory();
		Material material = factory.Get("Standard");
		Assert.Equal("PostFX - Standard", material.name);
		Assert.Equal(HideFlags.DontSave, material.hideFlags);
		Assert.Same(material, factory.Get("Standard"));
		// A missing shader throws on every call, so the failure is not cached.
		Assert.Throws<System.ArgumentException>(() => factory.Get("Hidden/Missing"));
		Assert.Throws<System.ArgumentException>(() => factory.Get("Hidden/Missing"));

		factory.Dispose();
		// Dispose destroys the cached material, which Unity then compares equal to null, and
		// empties the cache, so the next Get builds a new one.
		Assert.True(material == null);
		Assert.NotSame(material, factory.Get("Standard"));
	}
}
