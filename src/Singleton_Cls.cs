using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plain class, not a MonoBehaviour, so Unity never calls its Start; values are filled by the
/// splash screen and saved back on pause and quit.
/// </summary>
public class Singleton_Cls
{

	// public static Singleton_Cls  =================>
	public static Singleton_Cls instance;
	public int Sound_Mode;
	public int quality_Integer;


	/// <summary>
	/// Each construction overwrites the shared instance, so creating another object replaces the
	/// stored settings.
	/// </summary>
	public Singleton_Cls()
	{
		// Constructor  =================>
		 instance = this;

	}

	public static Singleton_Cls Instance
	{
		// get function  =================>
		get {

			// if instance is Null =================>
			if (instance == null)
			{   
				// set Instance to new object ================>
				instance = new Singleton_Cls();

			}

			// Return Instance  ==============>
			return instance;

		}
	}


	/// <summary>
	/// Nothing calls this, so the fields keep their defaults until the splash
	/// screen sets them.
	/// </summary>
	void Start ()
	{
		// Set Sound Mode =========>
		Sound_Mode = PlayerPrefs.GetInt ("Sound_Value");

		quality_Integer = PlayerPrefs.GetInt ("Quality_Integer");

		
	}
}
