/*
 * Copies the saved quality and sound settings into the shared Singleton_Cls instance, which is
 * created on first use. It logs both values and loads Main_Menu_Scene after three seconds. Keys
 * that are absent read as 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash_To_Main_Script : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

		Debug.Log(PlayerPrefs.GetInt ("Quality_Integer"));
		Singleton_Cls .Instance.quality_Integer = PlayerPrefs.GetInt ("Quality_Integer");
		Singleton_Cls .Instance.Sound_Mode =  PlayerPrefs.GetInt ("Sound_Value");
		print("Quality Integer = "+PlayerPrefs.GetInt ("Quality_Integer"));
		print("Sound Value = "+PlayerPrefs.GetInt ("Sound_Value"));

		StartCoroutine ("Move_To_Main_Menu");

	}

	// Move_To_Main_Menu========>
	IEnumerator Move_To_Main_Menu ()
	{
		yield return new WaitForSeconds(3.0f);
		SceneManager.LoadScene ("Main_Menu_Scene");
	}
}
