/*
 * Drives a player's stunt run from trigger tags. A stunt start slows time to a quarter and takes
 * the camera from its follow scripts, so Update can ease it toward the child viewpoint picked by
 * switcher. A success point gives the camera back and awards the win six seconds later.
 * Checkpoints bank a respawn chance and store their pose in AgainStartpoint. Respawn triggers
 * spend a chance, teleport back and let Respwn restore physics a second later.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using UnityEngine.UI;

public class CollisionTriggering_Script : MonoBehaviour {

	public GameObject Stunt_Point_One;
	public GameObject Stunt_Point_Two;
	public GameObject Stunt_Point_Three;
	public GameObject Game_Camera;
	/// <summary>
	/// True only between a stunt start and a success point; while true, Update steers Game_Camera.
	/// </summary>
	public bool checker;
	public AudioScript audio_Object;
	public GameObject Win_Panel;
	public GameObject AgainStartpoint;
	public GameObject FailPanel;
	public GameObject Camera_Button;
	public GameObject Canvas_To_Hide;
	public GameObject Fadeimg;
	public GameObject coinsound;
	public GameObject chancesound;
	public Animator Anim;
	/// <summary>
	/// View index: 0, 1 or 2 selects Stunt_Point_One, Two or Three in Update.
	/// </summary>
	private int switcher;
	public GameObject[] Parts;
	public AudioSource Oooh_Sound;
	public AudioClip aah_Clip1;
	public AudioClip aah_Clip2;
	public AudioClip aah_Clip3;
	public AudioClip aah_Clip4;
	public AudioClip aah_Clip5;
	public Text Totalchancetext;
	/// <summary>
	/// Static, so all instances share one count; Start resets it to 0.
	/// </summary>
	public static int chance;
	public bool Once;
	/// <summary>
	/// Counts fail triggers that asked for an ad; only the first, at 0, makes the call.
	/// </summary>
	private int adcheck;
	// Use this for initialization
	void Start () {

		chance = 0;
		audio_Object = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
		checker = false;
		Camera_Button.SetActive (false);

	}
	
	// Update is called once per frame
	void Update ()
	{
		Totalchancetext.text = chance.ToString ();
		if (switcher == 0 && checker) {

			// Lerp by 5 * deltaTime closes about that fraction of the gap each frame; deltaTime is
			// scaled, so at timeScale 0.25 the move is four times slower in real time, and LookAt
			// then overrides the lerped rotation.
			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_One.transform.position, 5 * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_One.transform.rotation, 3 * Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);

		}
		if (switcher == 1  && checker) {

			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_Two.transform.position, 5 * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_Two.transform.rotation,3 *Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);


		}
		if (switcher == 2  && checker) {
			Game_Camera.transform.position = Vector3.Lerp (Game_Camera.transform.position, Stunt_Point_Three.transform.position, 5 * Time.deltaTime);
			Game_Camera.transform.rotation = Quaternion.Lerp (Game_Camera.transform.rotation, Stunt_Point_Three.transform.rotation,3 *Time.deltaTime);
			Game_Camera.transform.LookAt (gameObject.transform);
		}

	}
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Stunt_Start_Point") {
			
			// The child lookups below need at least three children, taken in order as the three
			// viewpoints.
			Time.timeScale = 0.25f;
			Stunt_Point_One = gameObject.transform.GetChild (0).gameObject;
			Stunt_Point_Two = gameObject.transform.GetChild (1).gameObject;
			Stunt_Point_Three = gameObject.transform.GetChild (2).gameObject;
			switcher++;
			Camera_Button.SetActive (true);
			// Retagging makes this trigger fire only once.
			col.gameObject.tag = "Untagged";
			checker = true;
			Game_Camera.GetComponent<ThirdPersonCamera.Follow> ().enabled = false;
			Game_Camera.GetComponent<ThirdPersonCamera.CameraController> ().enabled = false;

		}
		if (col.gameObject.tag == "Big_One") {
			// Integer Range excludes the maximum, so r is 0 to 4, one per clip.
			int r = Random.Range (0, 5);
			if (r == 0) {
				Oooh_Sound.clip = aah_Clip1;
			}
			if (r == 1) {
				Oooh_Sound.clip = aah_Clip2;
			}
			if (r == 2) {
				Oooh_Sound.clip = aah_Clip3;
			}
			if (r == 3) {
				Oooh_Sound.clip = aah_Clip4;
			}
			if (r == 4) {
				Oooh_Sound.clip = aah_Clip5;
			}
			Oooh_Sound.Play ();
		}
		if(col.gameObject.tag=="Faily"){
			FailPanel.SetActive (true);
			if (adcheck == 0) {
				adcheck += 1;
				AdLoadWarning.Instance.CallAdWarning (AdsMainManagerController.AdType.GP);

			}
			Time.timeScale=0;
		}

		if(col.gameObject.tag=="coin"){
			coinsound.GetComponent<AudioSource>().Play();
		}
		if (col.gameObject.tag == "Success_Point") {
			audio_Object.playCompleteSound ();
			Camera_Button.SetActive (false);
			checker = false;
			col.gameObject.tag = "Untagged";
			print ("Success Point Triggered");
			Game_Camera.GetComponent<ThirdPersonCamera.Follow> ().enabled = true;
			Game_Camera.GetComponent<ThirdPersonCamera.CameraController> ().enabled = true;
			print ("has hit the success Point"); 
			Time.timeScale = 1;
			// Invoke counts scaled time, which is why timeScale is set back to 1 first.
			Invoke ("Success_Calling_Funtion", 6f);
		}

		if (col.gameObject.tag == "Point") {

			if (!Once)
			{
				col.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				chancesound.gameObject.GetComponent<AudioSource> ().Play ();
				// Blocks repeat counting until OnTriggerExit clears it and hides the point.
				Once = true;
				chance += 1;		

				AgainStartpoint.transform.position = col.transform.position;
				AgainStartpoint.transform.rotation = col.transform.rotation;
			} 



		} 
		if (col.gameObject.tag == "AGainStart") {
			if (chance > 0)
			{
				chance -= 1;
				Debug.Log ("AgainStart");
				gameObject.transform.position = AgainStartpoint.transform.position;
				gameObject.transform.rotation = AgainStartpoint.transform.rotation;
				// Kinematic stops the body carrying its old velocity past the teleport; Respwn
				// undoes this.
				gameObject.GetComponent<Rigidbody> ().isKinematic = true;
				Fadeimg.SetActive (true);
				for (int i = 0; i < Parts.Length; ++i) {
					Parts [i].SetActive (true);
					Parts [0].GetComponent<AudioSource> ().enabled = true;
				}

				StartCoroutine (Respwn ());
			}
		}
	}
	IEnumerator Respwn(){
		// WaitForSeconds uses scaled time, so at timeScale 0.25 this lasts four real seconds.
		yield return new WaitForSeconds (1f);
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		Fadeimg.SetActive (false);
		for (int i = 0; i < Parts.Length; ++i) {
			Parts [i].SetActive (false);

		}
	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Point") {

			if (Once)
			{
				Once = false;
				col.gameObject.SetActive (false);
			} 
		} 
	}
	public void Camera_Increment(){

		switcher ++;
		// Wraps the view index, so after 2 it returns to 0.
		switcher = switcher % 3;
	}
	public void Success_Calling_Funtion(){
		Canvas_To_Hide.SetActive (false);
		PlayerPrefs.SetInt ("Total_Earning", PlayerPrefs.GetInt ("Total_Earning") + 500);
		Win_Panel.SetActive (true);
		AdLoadWarning.Instance.CallAdWarning (AdsMainManagerController.AdType.GP);
		// Example: MaxLevels 10 and Level_To_Load 10 give 11; at 11 nothing changes.
		if (StaticVariables.MaxLevels >= PlayerPrefs.GetInt ("Level_To_Load")) {
			PlayerPrefs.SetInt ("Level_To_Load",PlayerPrefs.GetInt("Level_To_Load") + 1);
			print ("Level Win Player Pref Incremented");
		} 
		Time.timeScale=0;				
	}
}
