using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Vehicle shop: Vehicles and Vehicles_Price are indexed together, so both arrays must have the
/// same length and order.
/// </summary>
public class Weapon_Selection_Script : MonoBehaviour
{

	public GameObject[] Vehicles;		// Array in which Cars Will be Stored.....
	public int[] Vehicles_Price;		//Array where all the Prices of the Car will be Stored...........
	public Text V_Price_Text;
	public GameObject buy_Button;
	public GameObject Are_You_Sure;
	public GameObject BackGround;
	public GameObject Not_Enough_Money;
	public GameObject Right_Button;
	public GameObject Left_Button;
	public Text Total_Earning_text;
	public GameObject Select_Button;
	public AudioScript audio_Obj;
	public GameObject Lock;
	public bool case0;
	/// <summary>
	/// Starts at 0 each time the scene loads, matching the vehicle 0 shown in Start.
	/// </summary>
	private int Checker;
	public bool[] Yes_Bool;

	public GameObject RIght_Arrow;
	public GameObject Left_Arrow;
	private bool yes_Load_Level;

	public Image Loading_Bar;
	public GameObject Loading_Image;

	private int assigner;


	void Start () 
	{

		V_Price_Text.enabled = false;
		Total_Earning_text.text = " " + PlayerPrefs.GetInt ("Total_Earning", 0);

		Time.timeScale = 1;
		AudioListener.volume = 1;
		yes_Load_Level = false;
		Vehicles [0].SetActive (true);
		// Selection is reset to vehicle 0 on every visit to the shop.
		PlayerPrefs.SetInt ("Selected_Gun", 0);								// Selscted = 0 in Start......
		PlayerPrefs.GetInt ("Selected_Gun");

		Not_Enough_Money.SetActive (false);

		Loading_Bar.fillAmount = 0;

		Loading_Image.SetActive (false);

		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
		audio_Obj.playMusic (-1);																// Playa Music.......

		AudioListener.volume = 1;																// Audio Set to 1......

		// Vehicle 0 is always marked bought so there is at least one selectable vehicle.
		PlayerPrefs.SetInt ("car_Buyed0", 1);													// First is Buyed==1 in Starting............


		// Execute Loop on Vehicles in Start() Function..............

		for (int i = 0; i < Vehicles.Length; i++) 
		{
			// If Car at Ith position is Still not Buyed then set its Buyed==0 initial value...........

			if (!PlayerPrefs.HasKey ("car_Buyed" + i)) 
			{
				// Only missing keys are set, so earlier purchases survive.
				PlayerPrefs.SetInt ("car_Buyed" + i, 0);
			}
		}
	}

	// Update is called once per frame
	void Update () 
	{

		// Progmatically Loading Level with the Help of Loading_Bar............

		if (yes_Load_Level) 
		{
			// Adds 0.01 per frame, so a full bar takes about 100 frames regardless of frame rate.
			Loading_Bar.fillAmount += 0.01f;
		}

		// Exact float comparison; repeated 0.01 steps may not land on 1, but Image clamps
		// fillAmount to 1, which lets this match.
		if (Loading_Bar.fillAmount == 1) 
		{
			yes_Load_Level = false;

			// Started by name; Move_To_Game_Play is a plain method, not a coroutine.
			StartCoroutine ("Move_To_Game_Play");
		}

		Total_Earning_text.text = " " + PlayerPrefs.GetInt ("Total_Earning", 0);				// Always Seting Total Earning..........
	}



	// Right_Button_Pressed =======>
	public void Right_Button_Pressed()
	{
		Checker++;
		audio_Obj.playButtonClickSound ();
		V_Price_Text.enabled = true;

		// Wraps forward: with 4 vehicles, Checker 5 gives index 1.
		assigner = Checker % Vehicles.Length;
		PlayerPrefs.SetInt ("Selected_Gun", assigner);

		// Always true for non-negative Checker, since a remainder is below the length.
		if (Checker % Vehicles.Length < (Vehicles.Length)) 
		{
			for (int i = 0; i < Vehicles.Length; i++) 
			{
				Vehicles [i].gameObject.SetActive (false);

				// The loop body repeats the same work for every i; only the first SetActive
				// depends on i.
				Vehicles [assigner].gameObject.SetActive (true);				// Its SElected Vehicle is assigner variable...

				// IF Current Car Price is Greater than Or Equal to Earning.................
				if (Vehicles_Price [assigner] >= PlayerPrefs.GetInt ("Total_Earning", 0)) 
				{
					// IF Current Car is Still not Buyed......
					if (PlayerPrefs.GetInt ("car_Buyed" + assigner) != 1) 
					{
						// Show its Lock on its Button......
						buy_Button.SetActive (true);

						Lock.SetActive (true);

						Select_Button.SetActive (false);

						V_Price_Text.text = "$  " + Vehicles_Price [assigner];

					} else 
					{
						buy_Button.SetActive (false);

						Lock.SetActive (false);

						Select_Button.SetActive (true);

						V_Price_Text.text = "";

					}
					// IF Current Car Price is Less than Earning.................
				} else 
				{
					buy_Button.SetActive (false);

					Lock.SetActive (false);

					Select_Button.SetActive (true);

					V_Price_Text.text = "";

				}

				// Further in Loop............

				if (PlayerPrefs.GetInt ("car_Buyed" + assigner) == 0) 
				{
					buy_Button.SetActive (true);
					Lock.SetActive (true);
					Select_Button.SetActive (false);
					V_Price_Text.text = "$  " + Vehicles_Price [assigner];

				}
				// Closing Loop ........
			}
		}
	}



	// Left_Button_Pressed =======>
	public void Left_Button_Pressed()
	{

		audio_Obj.playButtonClickSound ();
		Checker--;
		V_Price_Text.enabled = true;

		// If Checker <= 0................
		if (Checker <= 0) 
		{
			Checker = Vehicles.Length + Checker;

		}

		// Selcted is Assigned to Cheker%NumberOfCars
		assigner = Checker % Vehicles.Length;

		PlayerPrefs.SetInt ("Selected_Gun", assigner);

		// IF chacker%NumberofCar < NumberofCar
		if (Checker % Vehicles.Length < (Vehicles.Length)) 
		{
			for (int i = 0; i < Vehicles.Length; i++) 
			{
				Vehicles [i].gameObject.SetActive (false);

				Vehicles [assigner].gameObject.SetActive (true);				// Its SElected Vehicle is assigner variable...

				// IF Current Car Price is Greater than or Equal to Earning.................
				if (Vehicles_Price [assigner] >= PlayerPrefs.GetInt ("Total_Earning", 0)) 
				{
					// IF Current Car is Still not Buyed......
					if (PlayerPrefs.GetInt ("car_Buyed" + assigner) != 1) 
					{
						// Show its Lock on its Button......
						buy_Button.SetActive (true);

						Lock.SetActive (true);

						Select_Button.SetActive (false);

						V_Price_Text.text = "$  " + Vehicles_Price [assigner];

					} else 
					{
						buy_Button.SetActive (false);

						Lock.SetActive (false);

						Select_Button.SetActive (true);

						V_Price_Text.text = "";

					}
				} else 
				{
					buy_Button.SetActive (false);

					Lock.SetActive (false);

					Select_Button.SetActive (true);

					V_Price_Text.text = "";
					
				}


				// Further in Loop............
				if (PlayerPrefs.GetInt ("car_Buyed" + assigner) == 0) 
				{
					buy_Button.SetActive (true);
					Lock.SetActive (true);
					Select_Button.SetActive (false);
					V_Price_Text.text = "$  " + Vehicles_Price [assigner];

				}

			}
		}
	}


	// Buy_Button_Pressed ======>
	public void Buy_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();

		// Buying is allowed when earnings equal the price exactly.
		if (PlayerPrefs.GetInt ("Total_Earning", 0) >= Vehicles_Price[assigner]) 
		{
			Are_You_Sure.SetActive (true);
			BackGround.SetActive (false);
			// Hides the model while the confirm dialog is open; Yes and No both re-enable it.
			Vehicles [assigner].SetActive (false);

		} else 
		{
			Not_Enough_Money.SetActive (true);
			// The message hides after 3 seconds; pressing again starts another timer.
			StartCoroutine (Cancellor ());
		}

	}

	// Back_Button_Pressed ========>
	public void Back_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();

		SceneManager.LoadScene ("Main_Menu_Scene");		
	}

	// Yes_Pressed =========>
	public void Yes_Pressed()
	{
		audio_Obj.playButtonClickSound ();

		Vehicles [assigner].SetActive (true);

		// Coins are deducted in this same call; nothing here prevents confirming twice for the
		// same vehicle.
		PlayerPrefs.SetInt ("car_Buyed" + assigner, 1);

		Select_Button.SetActive (true);

		BackGround.SetActive (true);

		Are_You_Sure.SetActive (false);

		// No lower bound check here; Buy_Button_Pressed is relied on to open this dialog only when
		// earnings cover the price.
		PlayerPrefs.SetInt ("Total_Earning", PlayerPrefs.GetInt ("Total_Earning", 0) - Vehicles_Price [assigner]);

		Total_Earning_text.text = " " + PlayerPrefs.GetInt ("Total_Earning", 0);

		PlayerPrefs.SetInt ("car_Buyed" + assigner, 1);

		buy_Button.SetActive (false);

		Lock.SetActive (false);
		V_Price_Text.enabled = false;


	}

	public void No_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();
		Vehicles [assigner].SetActive (true);
		BackGround.SetActive (true);
		Are_You_Sure.SetActive (false);
	}


	// Select_Button_Pressed =========>
	public void Select_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();
		Move_To_Game_Play ();

	}

	// Move_To_Game_Play =========>
	void Move_To_Game_Play()
	{
		// Loads the level selection scene rather than gameplay directly.
		SceneManager.LoadScene ("Level_Selection_Scene");
	}


	// Cancellor ========>
	IEnumerator Cancellor()					
	{
		// Scaled time; with Time.timeScale at 0 this would not finish, Start sets it to 1.
		yield return new WaitForSeconds (3);

		Not_Enough_Money.SetActive (false);
	}



	/// <summary>
	/// Unity calls this with a bool pause flag; it fires on both pause and resume, saving settings
	/// each time.
	/// </summary>
	public void OnApplicationPause()
	{
		// Set Quality_Integer and Sound_Value at Pausetime in Playerpref....

		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

		Debug.Log ("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);

		Debug.Log ("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);

	}


	public void Add_Calling_One()
	{
		Debug.Log ("Check");
		AdsManagerMainMenu.instance.ShowRewardedVideo ();
	}

	public void OnApplicationQuit()
	{
		// Set Quality_Integer and Sound_Value at Exit in Playerpref....

		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

		Debug.Log ("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);

		Debug.Log ("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
	}


	//ads callback functions

	private void onRewardedVideoClosedEvent(string adUnitId)
	{
		Debug.Log("onRewardedVideoClosedEvent: ");
		// Every closed rewarded video grants 1000 coins.
		PlayerPrefs.SetInt ("Total_Earning", PlayerPrefs.GetInt ("Total_Earning", 0) + 1000);
		Total_Earning_text.text = " " + PlayerPrefs.GetInt ("Total_Earning", 0);

	}



	void OnEnable()
	{
		AdsManagerMainMenu.onRewardedVideoClosedEvent += onRewardedVideoClosedEvent;
	}

	void OnDisable()
	{
		AdsManagerMainMenu.onRewardedVideoClosedEvent -= onRewardedVideoClosedEvent;
	}





}
