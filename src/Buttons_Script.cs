/*
 * Drives the gameplay scene's buttons and its opening sequence. Start freezes time and shows the
 * mission statement. OK_Pressed restarts time and, after ten seconds, swaps the demo camera for
 * the player camera unless SkipDemo has already done it. Pause and resume change timeScale and
 * listener volume together, and the other buttons load scenes or quit. Every button plays its
 * click through the AudioScript found on "Script_Holder".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Buttons_Script : MonoBehaviour {
	public GameObject Pause_Panel,Democamera,controlcnvs,playercam,SmallCanvas,Mission_Statment,skipbtn;
	public AudioScript Audio_Object;
    bool skip = false;
	// Use this for initialization
	void Start () {
		// Game time stays frozen while the mission statement is open; OK_Pressed sets it back to
		// 1.
		Time.timeScale = 0f;
		AudioListener.volume = 1;
		Audio_Object = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
		Audio_Object.playLoadingSound ();
		Mission_Statment.SetActive (true);
		Pause_Panel.SetActive (false);
	}
	
	public void Reload_Pressed(){
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
		Audio_Object.playButtonClickSound();
		Pause_Panel.SetActive (false);
		Application.LoadLevel(Application.loadedLevel);
		// timeScale is engine-wide and outlasts the scene load, so it is set back to 1 after a
		// paused reload.
		Time.timeScale = 1;
	}
	public void Home_Pressed(){
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        Audio_Object.playButtonClickSound();
		SceneManager.LoadScene ("Main_Menu_Scene");

	}
	public void Quit_Pressed(){
		Audio_Object.playButtonClickSound();
		Audio_Object.playButtonClickSound (); 
		Application.Quit ();

	}

	public void Paused_Pressed(){
		Audio_Object.playButtonClickSound();
        Pause_Panel.SetActive(true);
        AdLoadWarning.Instance.CallAdWarning(AdsMainManagerController.AdType.SELECTION);
        SmallCanvas.SetActive (false);
		// Pausing zeroes both time and volume; Resume_Pressed restores both.
		Time.timeScale = 0f;
		AudioListener.volume = 0;
	}




	public void Rate_Us(){
        Audio_Object.playButtonClickSound();

    }


	public void Resume_Pressed(){
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        AdsManagerMainMenu.instance.request_smart_banner();

        Audio_Object.playButtonClickSound();
		Time.timeScale = 1f;
		AudioListener.volume = 1;
		Pause_Panel.SetActive (false);
		SmallCanvas.SetActive (true);


	}

	public void OK_Pressed(){
		Audio_Object.playButtonClickSound();
		Time.timeScale = 1;
		Mission_Statment.SetActive (false);
		// Invoke counts scaled time, so pausing during the demo lengthens the ten seconds.
		Invoke ("DemoCam", 10);

    }


	public void DemoCam(){
        // Once SkipDemo has made the same swap, the skip flag makes this scheduled call do
        // nothing.
        if (skip == false) {
            skipbtn.SetActive(false);
            playercam.SetActive(true);
            Democamera.SetActive(false);
            controlcnvs.SetActive(true);
        }
	}


    public void SkipDemo()
    {
        skip = true;
        skipbtn.SetActive(false);
        playercam.SetActive(true);
        Democamera.SetActive(false);
        controlcnvs.SetActive(true);
    }

	public void Nex_Level_Pressed(){
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        Audio_Object.playButtonClickSound();
		Audio_Object.playButtonClickSound();
		Application.LoadLevel ("My_Game_Play_Scene");
	}
	public void More_Games_Pressed(){
		Audio_Object.playButtonClickSound();
        Application.OpenURL(Ids.paid_url_package_name);
	}


}
