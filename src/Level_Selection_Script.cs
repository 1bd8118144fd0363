using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class Level_Selection_Script : MonoBehaviour {
	public AudioScript audio_Obj;
	public GameObject[] Level_Buttons;
	public GameObject[] Locks;
	public GameObject Loading_Image;
	public GameObject Loading_Background;
    public Image Loading_Bar;
	public int LoadLevel_PP_Value;
	bool yes_Load_Level;
	void Start () {
        Time.timeScale = 1f;
		audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
		audio_Obj.playMusic (-1);
		AudioListener.volume = 1f;
		// LoadLevel keeps the unlock count under Unlocked_Levels while Level_To_Load holds the picked
		// level, so the higher of the two is the count again.
		PlayerPrefs.SetInt ("Level_To_Load", System.Math.Max (PlayerPrefs.GetInt ("Level_To_Load"), PlayerPrefs.GetInt ("Unlocked_Levels")));
		// This reads the raw stored value, before the 0 and MaxLevels + 1 adjustments below.
		LoadLevel_PP_Value = PlayerPrefs.GetInt ("Level_To_Load");
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		QualitySettings.SetQualityLevel (Singleton_Cls.Instance.quality_Integer);
		print ("Level Slection Quality Vlaue" + Singleton_Cls.Instance.quality_Integer);
		// GetInt returns 0 when the key is unset. That case counts as level 1 being unlocked.
		if (PlayerPrefs.GetInt ("Level_To_Load") == 0) {
			PlayerPrefs.SetInt ("Level_To_Load", 1);

		}

		// A stored value of MaxLevels + 1 is lowered to MaxLevels, the highest value InitializeLevel
		// handles.
		if (PlayerPrefs.GetInt ("Level_To_Load") == StaticVariables.MaxLevels + 1) {
			PlayerPrefs.SetInt ("Level_To_Load", StaticVariables.MaxLevels);
		}


		// Locks needs at least Level_To_Load entries. The first that many locks are hidden.
		for (int i = 0; i < PlayerPrefs.GetInt("Level_To_Load"); i++) {
			if (i < PlayerPrefs.GetInt("Level_To_Load")) {
				Locks [i].SetActive (false);
			}
		}
		// For example, a stored value of 3 enables buttons 0 to 2 and disables the rest.
		for (int i = 0; i < Level_Buttons.Length; i++) {
			if (i < PlayerPrefs.GetInt("Level_To_Load")) {
				Level_Buttons [i].GetComponent<Button> ().enabled = true;
			} else {
				Level_Buttons [i].GetComponent<Button> ().enabled = false;
			}
		}
		Loading_Bar.fillAmount = 0;
		Loading_Image.SetActive (false);
		// Sound_Mode 0 means sound on and 1 means muted.
		if (Singleton_Cls.Instance.Sound_Mode == 0) {
			AudioListener.volume = 1f;
		}
		if (Singleton_Cls.Instance.Sound_Mode == 1) {
			AudioListener.volume = 0f;

		}
	}

	void Update()
	{
		if (yes_Load_Level) {
			// The bar grows 0.001 per frame, so it takes about 1000 frames to fill, roughly 17 s
			// at 60 fps.
			Loading_Bar.fillAmount += 0.001f;
		}
		if (Loading_Bar.fillAmount == 1f) {
			yes_Load_Level = false;
		
			StartCoroutine ("Move_To_Game_Play");
		}
	}

	public void LoadLevel(int x)
	{

        audio_Obj.playButtonClickSound ();
		audio_Obj.playMusic (-2);
		audio_Obj.playLoadingSound ();
		// The picked level shares its key with the unlock count read in Start, so the count is kept
		// under its own key first.
		PlayerPrefs.SetInt ("Unlocked_Levels", LoadLevel_PP_Value);
		PlayerPrefs.SetInt ("Level_To_Load", x);
		Loading_Image.SetActive (true);
		yes_Load_Level = true;
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
	}

	public void Back_Button_Pressed()
	{
		audio_Obj.playButtonClickSound();
		SceneManager.LoadScene ("Weapon_Selection_Scene");
	}

	IEnumerator Move_To_Game_Play()
	{
		yield return new WaitForSeconds (0.1f);
		SceneManager.LoadScene ("My_Game_Play_Scene");
	}
}
