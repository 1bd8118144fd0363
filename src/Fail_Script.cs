/*
 * Handles the end-of-run camera and the fail screen. Failer turns off the third-person camera
 * scripts and sets failed, and from then on Update turns the camera toward the player object each
 * frame. One second of game time later, the coroutine shows the fail panel and freezes time. Cycle
 * is found by the "Player" tag in Start, so Failer and Succedder depend on Start having run.
 */
using UnityEngine;
using System.Collections;

public class Fail_Script : MonoBehaviour
{
	public GameObject Camera,Cycle,Fail_Panel;

	public AudioScript audio_Object;
	public bool failed;

    private void Update()
    {
        if (failed == true)
        {
            Camera.transform.LookAt(Cycle.transform);
        }
    }

    // Use this for initialization
    void Start () {
		audio_Object = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
		Cycle = GameObject.FindGameObjectWithTag ("Player");
		failed= false;
	}
	

	public void Failer()
	{
        Camera.gameObject.GetComponent<ThirdPersonCamera.Follow>().enabled = false;
        Camera.gameObject.GetComponent<ThirdPersonCamera.CameraController>().enabled = false;
		Camera.transform.LookAt (Cycle.transform);
		failed = true;
		audio_Object.playFailSound ();
		// The fail panel and the time freeze come from the coroutine, after the fail sound has
		// started.
		StartCoroutine ("Failer_Coroutine",0.5f);
	}


	IEnumerator Failer_Coroutine()
	{
		yield return new WaitForSeconds (1);
		Fail_Panel.SetActive (true);
        AdLoadWarning.Instance.CallAdWarning(AdsMainManagerController.AdType.GP);
        Time.timeScale = 0;
		print ("Failer Being Called");
	}



	public void Succedder()
	{
        Camera.gameObject.GetComponent<ThirdPersonCamera.Follow>().enabled = false;
        Camera.gameObject.GetComponent<ThirdPersonCamera.CameraController>().enabled = false;
        Camera.transform.LookAt(Cycle.transform);
        // Setting failed here keeps the camera tracking the player, but it plays no sound and
        // shows no panel.
        failed = true;

	}




}
