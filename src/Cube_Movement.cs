/*
 * Moves the object one unit along its own axes for each W, S, A or D press. When it enters a
 * trigger tagged Capsule, it plays a completion sound, may raise the saved Level_To_Load, and
 * returns to the level selection scene four seconds later. Audio_Object is found in Start and is
 * needed before any trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cube_Movement : MonoBehaviour
{

	public int cleared_Level;
	public int timer;
	public AudioScript Audio_Object;



	// Use this for initialization
	void Start ()
	{
		cleared_Level = 0;
		PlayerPrefs.GetInt ("Level_To_Load");
		Audio_Object = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
	}

	// Update is called once per frame
	void Update ()
	{
		// On Pressing w...........
		if (Input.GetKeyDown (KeyCode.W)) 
		{
			this.gameObject.transform.Translate(Vector3.forward);
		}


		// On Pressing s...........

		if (Input.GetKeyDown (KeyCode.S)) 
		{
			this.gameObject.transform.Translate(Vector3.back);
		}

		// On Pressing d...........

		if (Input.GetKeyDown (KeyCode.D)) 
		{
			this.gameObject.transform.Translate(Vector3.right);
		}

		// On Pressing a...........

		if (Input.GetKeyDown (KeyCode.A)) 
		{
			this.gameObject.transform.Translate(Vector3.left);
		}
	}




	// OnTriggerEnter ======>
	void OnTriggerEnter(Collider col)
	{
		// IF Cube Collides with Capsule..............
		if (col.gameObject.tag == "Capsule") 
		{
			Audio_Object.playCompleteSound ();

			// Level_To_Load is raised only when it equals MaxLevels: with MaxLevels 10, a stored
			// 10 becomes 11, while a stored 3 stays 3.
			if (StaticVariables.MaxLevels == PlayerPrefs.GetInt ("Level_To_Load")) 
			{
				PlayerPrefs.SetInt ("Level_To_Load",PlayerPrefs.GetInt ("Level_To_Load") + 1);
			}
			// Retagging keeps a second entry into the same capsule from replaying the sound and
			// queuing another load.
			col.gameObject.tag = "Untagged";
			// Both coroutines run side by side, so the 0.2 second wait does not delay the four
			// second load.
			StartCoroutine ("Wait_For_Sound");
			StartCoroutine ("Load_Level_Selection");
		} 
	}




	// Load_Level_Selection ==========>
	IEnumerator Load_Level_Selection()
	{
		yield return new WaitForSeconds(4f);
		Application.LoadLevel ("Level_Selection_Scene");
	}

	// Loading Next Level__ Public Function ========>
	public void load_Next_Leve()
	{
		// Adds 2, so a stored 4 becomes 6.
		PlayerPrefs.SetInt ("LevelNumber",PlayerPrefs.GetInt ("LevelNumber") + 2);

		Application.LoadLevel ("Level_Selection_Scene");
	}
		


	// Wait_For_Sound =======>
	IEnumerator Wait_For_Sound()
	{
		yield return new WaitForSeconds (0.2f);
	}

}
