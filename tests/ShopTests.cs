/*
 * Exercises the vehicle shop, Weapon_Selection_Scene. On entry it shows earnings and forces
 * vehicle 0 bought and selected. The arrows browse with wrap-around and save each shown vehicle as
 * Selected_Gun. Buying goes through a confirm dialog or a timed not-enough-money message, Select
 * and Back switch scenes, and pause, quit and rewarded videos update prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void Entry_shows_the_earnings_and_vehicle_0_bought_and_selected_with_music()
	{
		PlayerPrefs.SetInt("Total_Earning", 1500);
		PlayerPrefs.SetInt("Selected_Gun", 2);
		Do("load Weapon_Selection_Scene");
		// The earnings text carries a leading space.
		Assert.Equal(" 1500", Get<Text>("Total_Earning_text").text);
		Assert.True(Shown("Vehicle0"));
		// Entry marks vehicle 0 bought and replaces the saved selection of 2 with 0.
		Assert.Equal(1, Pref("car_Buyed0"));
		Assert.Equal(0, Pref("Selected_Gun"));
		Assert.True(Get<AudioSource>("Script_Holder").isPlaying);
	}

	[Fact]
	public void Arrows_browse_and_wrap_at_both_ends_showing_buy_or_select()
	{
		// Left from vehicle 0 wraps to 3, the last one, which is unbought, so buy, lock and its
		// price show.
		Do("load Weapon_Selection_Scene", "click Left_Button_Pressed");
		Assert.True(Shown("Vehicle3"));
		Assert.False(Shown("Vehicle0"));
		Assert.Equal(3, Pref("Selected_Gun"));
		Assert.True(Shown("buy_Button") && Shown("Lock") && !Shown("Select_Button"));
		Assert.Equal("$  3000", Get<Text>("V_Price_Text").text);

		Do("click Right_Button_Pressed");
		Assert.True(Shown("Vehicle0"));
		Assert.Equal(0, Pref("Selected_Gun"));
		Assert.True(Shown("Select_Button") && !Shown("buy_Button") && !Shown("Lock"));
		// Right from 3 wrapped back to 0, and one more press moves to 1.
		Do("click Right_Button_Pressed");
		Assert.True(Shown("Vehicle1"));
		Assert.Equal(1, Pref("Selected_Gun"));
	}

	[Fact]
	public void Buying_asks_first_takes_the_price_and_refuses_when_short()
	{
		PlayerPrefs.SetInt("Total_Earning", 1500);
		Do("load Weapon_Selection_Scene", "click Right_Button_Pressed", "click Buy_Button_Pressed");
		// The confirm dialog hides the vehicle while it is open.
		Assert.True(Shown("Are_You_Sure") && !Shown("Vehicle1"));
		Do("click No_Button_Pressed");
		Assert.True(!Shown("Are_You_Sure") && Shown("Vehicle1"));
		Do("click Buy_Button_Pressed", "click Yes_Pressed");
		// Vehicle 1 costs 1000, so 1500 - 1000 leaves 500.
		Assert.Equal(500, Pref("Total_Earning"));
		Assert.Equal(1, Pref("car_Buyed1"));
		Assert.True(Shown("Select_Button") && !Shown("buy_Button") && !Shown("Are_You_Sure"));

		// Vehicle 2 costs more than the 500 left, so the dialog is skipped for the warning.
		Do("click Right_Button_Pressed", "click Buy_Button_Pressed");
		Assert.True(Shown("Not_Enough_Money") && !Shown("Are_You_Sure"));
		// The warning hides after 3 s and nothing is charged.
		Do("wait 3");
		Assert.False(Shown("Not_Enough_Money"));
		Assert.Equal(500, Pref("Total_Earning"));
	}

	[Fact]
	public void Select_goes_to_the_level_selection_with_the_vehicle_and_Back_to_the_main_menu()
	{
		Do("load Weapon_Selection_Scene", "click Right_Button_Pressed", "click Select_Button_Pressed");
		Assert.Equal("Level_Selection_Scene", Engine.Scene);
		Assert.Equal(1, Pref("Selected_Gun"));
		Do("load Weapon_Selection_Scene", "click Back_Button_Pressed");
		Assert.Equal("Main_Menu_Scene", Engine.Scene);
	}

	[Fact]
	public void Pause_and_quit_save_the_settings()
	{
		Do("load Weapon_Selection_Scene");
		Singleton_Cls.Instance.quality_Integer = 3;
		Singleton_Cls.Instance.Sound_Mode = 1;
		// "pause" saves both settings, and "quit" saves again with the new quality 2 while making
		// Do return false.
		Do("pause");
		Assert.Equal(3, Pref("Quality_Integer"));
		Assert.Equal(1, Pref("Sound_Value"));
		Singleton_Cls.Instance.quality_Integer = 2;
		Assert.False(Do("quit"));
		Assert.Equal(2, Pref("Quality_Integer"));
	}

	[Fact]
	public void Each_closed_rewarded_video_adds_1000_while_the_shop_is_open()
	{
		// Each closed video adds 1000 to prefs and to the text, and the total survives a reload:
		// 2000 + 1000 = 3000.
		Do("load Weapon_Selection_Scene", "click Add_Calling_One", "click Add_Calling_One");
		Assert.Equal(2000, Pref("Total_Earning"));
		Assert.Equal(" 2000", Get<Text>("Total_Earning_text").text);
		Do("load Weapon_Selection_Scene", "click Add_Calling_One");
		Assert.Equal(3000, Pref("Total_Earning"));
	}
}
