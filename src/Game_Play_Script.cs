/*
 * Sets up a gameplay scene from values saved in PlayerPrefs and handles finishing it. The saved
 * level index picks both the camera path and the level prefab spawned at SPawn, and the saved
 * vehicle choice recolours the player bodies. Start also picks one of four skyboxes at random,
 * starts music, pulses the camera buttons and applies the quality level held by Singleton_Cls.
 * Setting the static Done flag ends the level: Update clears it, hides the controls and calls
 * MissionOk three seconds later, which pays the reward, advances the saved level and freezes time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Game_Play_Script : MonoBehaviour
{
    public AudioScript audio_Obj;
    public GameObject Missions;
    public List<GameObject> Missions_Holder = new List<GameObject>();
    public int loaded_Level;
    public int total_Lap;
    private int level_Number;
    public GameObject Objective_Dilaogue;
    public Text Objective_Text;
    public Text Getcointext;
    public Text Totalcointext;
     
    public GameObject Red_Cycle;
    public GameObject control;
    public GameObject CompletePanel;
    public GameObject Red_Cycle_Buttons;
    public GameObject Yellow_Cycle;
    public GameObject Yellow_Cycle_Buttons;
    public GameObject Green_Cycle;
    public GameObject Green_Cycle_Buttons;
    public Material skybox1, skybox2, skybox3, skybox4;
    public GameObject Environment;
    public GameObject Environment_Place;
    public GameObject Camera_Button1;
    public GameObject Camera_Button2;
    public GameObject Camera_Button3;
    /// <summary>
    /// Being static, the coin count outlives this object and is shared by every instance; Start
    /// resets it to 0 and Update shows it every frame.
    /// </summary>
    public static int GetCoin;
    public int Totalcoin;
    public GameObject[] lvl;
    public GameObject[] playerbody;
    public GameObject[] DemoCamPath;
    public Transform SPawn;
    public GameObject cyclebody;
    public GameObject cam;
    public Material Matbody1;
    public Material Matbody2;
    public Material Matbody3;
    public Material cycle1;
    public Material cycle2;
    public Material cycle3;
    public Material cycly;
    public PathManager[] Path;
   
    private GameObject Levels;
    /// <summary>
    /// Completion signal read by Update, which clears it as soon as it sees it.
    /// </summary>
    public static bool Done;
    void Start()
    {
        Done=false;
        level_Number=0;
        GetCoin=0;
        // Level_To_Load indexes both Path here and lvl below, so each array needs an entry for
        // every level index; a missing key reads as 0.
        cam.GetComponent<hoMove>().pathContainer=Path[PlayerPrefs.GetInt("Level_To_Load")];
        // The vehicle chosen in the shop: a Selected_Gun value other than 1, 2 or 3, including the
        // default 0, leaves the bodies and cycly untouched.
        if (PlayerPrefs.GetInt("Selected_Gun")==1)
        {
            Debug.Log("CYclenumber" + PlayerPrefs.GetInt("Selected_Gun"));
            for (int i=0;i< playerbody.Length;i++)
            {
                // Renderer.material gives this renderer its own material instance, so the copied
                // properties affect only this body.
                playerbody[i].GetComponent<Renderer>().material.CopyPropertiesFromMaterial(Matbody1);
            }
            // cycly is assigned directly, so the new colour applies to every object that uses this
            // material.
            cycly.color = Color.green;
            
        }
        else if (PlayerPrefs.GetInt("Selected_Gun") == 2)
        {
            Debug.Log("CYclenumber" + PlayerPrefs.GetInt("Selected_Gun"));
            for (int i = 0; i < playerbody.Length; i++)
            {
                playerbody[i].GetComponent<Renderer>().material.CopyPropertiesFromMaterial(Matbody2);
            }
            cycly.color = Color.yellow;
        }
        else if (PlayerPrefs.GetInt("Selected_Gun") == 3)
        {
            Debug.Log("CYclenumber" + PlayerPrefs.GetInt("Selected_Gun"));
            for (int i = 0; i < playerbody.Length; i++)
            {
                playerbody[i].GetComponent<Renderer>().material.CopyPropertiesFromMaterial(Matbody3);
            }
            cycly.color = Color.red;
            
        }
        Levels = Instantiate(lvl[PlayerPrefs.GetInt("Level_To_Load")], SPawn.transform.position, SPawn.transform.rotation);
        // Needs an object named Script_Holder carrying AudioScript in the scene, or this line
        // throws.
        audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
        audio_Obj.playMusic(-1);

      
        print("gameplay loaded level =" + level_Number);
        // Scales each button to 1.2 over 0.1 seconds and back, looping for as long as the tween
        // lives.
        LeanTween.scale(Camera_Button1, new Vector3(1.2f,1.2f,1.2f), 0.1f).setLoopPingPong();
        LeanTween.scale(Camera_Button2, new Vector3(1.2f, 1.2f, 1.2f), 0.1f).setLoopPingPong();
        LeanTween.scale(Camera_Button3, new Vector3(1.2f, 1.2f, 1.2f), 0.1f).setLoopPingPong();
        
        // The integer overload excludes the maximum, so the value is 0 to 3 and each of the four
        // branches can be taken.
        int skybox_Number = Random.Range(0, 4);
        print("skybox number" + skybox_Number);
        if (skybox_Number==0)
        {
            RenderSettings.skybox = skybox1;
        }
        if (skybox_Number == 1)
        {
            RenderSettings.skybox = skybox2;
        }
        if (skybox_Number ==2)
        {
            RenderSettings.skybox = skybox3;
        }
        if (skybox_Number == 3)
        {
            RenderSettings.skybox = skybox4;
        }


       
        // Stores the singleton's quality level, then applies it.
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        QualitySettings.SetQualityLevel(Singleton_Cls.Instance.quality_Integer, true);

        print("GamePlay Quality Vlaue" + Singleton_Cls.Instance.quality_Integer);





        print("Vehicle Selected PP = "+PlayerPrefs.GetInt("Selected_Gun"));
    }

    void Update()
    {
        if (Done == true)
        {
            // Clearing the flag first means MissionOk is scheduled once per signal; otherwise a
            // new call would be queued every frame.
            Done = false;
            control.SetActive(false);

            // Invoke counts scaled time, so the three seconds pass only while time is running.
            Invoke("MissionOk",3f);
        }

        Getcointext.text = GetCoin.ToString();
    }
    public void MissionOk()
    {
        CompletePanel.SetActive(true);
        AdLoadWarning.Instance.CallAdWarning(AdsMainManagerController.AdType.GP);
        PlayerPrefs.SetInt("Total_Earning", PlayerPrefs.GetInt("Total_Earning") + 500);

       // With MaxLevels 10, a saved index of 9 becomes 10, while 10 stays at 10, so the saved
       // index can reach MaxLevels itself.
       if (StaticVariables.MaxLevels >= PlayerPrefs.GetInt("Level_To_Load") + 1)
        {

            PlayerPrefs.SetInt("Level_To_Load", PlayerPrefs.GetInt("Level_To_Load") + 1);
            print("Level Win Player Pref Incremented");

        }

        // Stops scaled time and physics, so whatever resumes play must set the time scale back.
        Time.timeScale = 0;

    }

    public void OnApplicationPause(  )
    {
        // Saves the quality and sound settings whenever the application pauses.
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
        
       
        Debug.Log("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
        Debug.Log("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
        print("Quiting Game");

    }

    public void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
        
       
        print("Quiting Game");
        Debug.Log("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
        Debug.Log("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
    }



    public void Reset_Materials()
    {
    }

    public void Set_Materials()
    {
    }
}
