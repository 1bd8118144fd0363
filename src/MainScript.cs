using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainScript : MonoBehaviour {
	public GameObject ChotaRCC;
	public Text TimeText;
	/// <summary>
	/// targetTime is static, so it survives scene reloads. InitializeLevel changes it only for
	/// MaxLevels 1 to 10, and any other value keeps the old time.
	/// </summary>
	public static float targetTime;
	public bool Time_Addi_Stopper;
	public GameObject Time_Up,pause_Button;
	// Use this for initialization
	void Start () {
        

		AudioListener.volume = 1;
		Time_Addi_Stopper = true;
		AudioListener.volume = 1;
		Time_Up.SetActive (false);
		Time.timeScale = 1;
		// The reset must come before InitializeLevel, which reads StaticVariables.MaxLevels.
		StaticVariables.reset ();
		InitializeLevel ();
	}
	void InitializeLevel()
	{
		// This sets the seconds allowed per level. For example, level 3 gets 135 s, shown as 02 :
		// 15.
		if (StaticVariables.MaxLevels == 1) {
			targetTime =  110;

		}
		if (StaticVariables.MaxLevels == 2) {
			targetTime=  120 ;

		}
		if (StaticVariables.MaxLevels == 3) {
			targetTime = 135 ;

		}
		if (StaticVariables.MaxLevels == 4) {
			targetTime = 140;

		}
		if (StaticVariables.MaxLevels == 5) {

			targetTime = 145;
		}
		if (StaticVariables.MaxLevels == 6) {

			targetTime = 150;
		}
		if (StaticVariables.MaxLevels == 7) {

			targetTime = 140;
		}
		if (StaticVariables.MaxLevels == 8) {

			targetTime = 160;
		}
		if (StaticVariables.MaxLevels == 9) {

			targetTime = 165;
		}
		if (StaticVariables.MaxLevels == 10) {

			targetTime = 170;
		}
	}
	void Update () {


		targetTime -= Time.deltaTime;

		TimeText.text = ToHourseMinutesSeconds(targetTime);


		if (targetTime <= 0f)
		{
			// The flag makes the time-up sequence run only once. Add_Play clears it too.
			if (Time_Addi_Stopper == true) {
				// Later frames run at timeScale 0, so deltaTime is 0 and the text stays at 00 :
				// 00.
				targetTime = 0;
				Time_Up.SetActive (true);
				ChotaRCC.SetActive (false);
				Add_Play ();
				pause_Button.SetActive (false);
				AudioListener.volume = 0f;
				Time_Addi_Stopper = false;
				Time.timeScale = 0f;
			}
		}
	}



	public void Add_Play(){
		Time_Addi_Stopper = false;
	}
	/// <summary>
	/// The cast happens before the division. For example, 135.7 s gives 135 / 60 = 2 minutes and
	/// 15.7 % 60 = 15 seconds, so "02 : 15".
	/// </summary>
	private string ToHourseMinutesSeconds(float seconds)
	{

		//need to figure out how much seconds are left (from 0 to 59)
		float seconds_left = seconds % 60;

		//need to figure out how much whole minutes we have
		int minutes = (int)seconds / 60;

		//constructing final string
		return ToDualDigit (minutes) +  " : " + ToDualDigit ((int)seconds_left);
	}




	/// <summary>
	/// Zero seconds are left out. For example, 120 gives "02 Minutes ".
	/// </summary>
	private string ToMinutesSeconds(float seconds)
	{

		//need to figure out how much seconds are left (from 0 to 59)
		float seconds_left = seconds % 60;

		//need to figure out how much whole minutes we have
		int minutes = (int)seconds / 60;

		//constructing final string
		if (ToDualDigit ((int)seconds_left).Equals ("00")) {
			return ToDualDigit (minutes) + " Minutes ";
		}
		return ToDualDigit (minutes) + " Min , " + ToDualDigit ((int)seconds_left) + " Sec ";
	}

	private string ToDualDigit(int value)
	{
		if (value < 10) {
			return "0" + value;
		}
		return "" + value;

	}
}
