/*
 * Gives the game one shared set of sound effects. Awake adds a separate AudioSource for each clip
 * to this GameObject, and the public play methods start those sources. Other scripts reach this
 * component by finding the "Script_Holder" object, so Awake must run before any play call, or the
 * sources are still null. Only the music and button-click methods check
 * StaticVariables.soundsEnabled; the other sounds play whatever that flag says.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioScript : MonoBehaviour {
	public AudioClip bgMusic,buttonClick,Loading_Sound,Failed,Complete,horn,TreeClip,CarCollisonClip,HouseCollisionClip,
	ContainerCollisionClip,SignBoardClip,HydrantsClip,TrashCollisionClip,FenceCollisionClip,walkClip,runClip,BrickWallCollisionClip,MailBoxClip,
	MetalFenceClip,StreetLightsClip,BarrelClip,woodenclip;
	AudioSource bgMusicAudioSource,LoadingSoundSource,buttonClickSource,HornClickSource,FailedClickSource,CompleteClickSource,WoodenClipSource,StreetLightSource,
	BarrelClipSource,MetalFenceSource,MailBoxSource,BrickWallCollisionSource;

	/// <summary>
	/// Each call adds a new component, so every clip gets its own source and can play over the
	/// others.
	/// </summary>
	AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake,float vol)
	{
		AudioSource newAudioSource= gameObject.AddComponent<AudioSource>();
		newAudioSource.clip=clip;
		newAudioSource.loop=loop;
		newAudioSource.playOnAwake=playAwake;
		newAudioSource.volume=vol;
		return newAudioSource;
	}


	// Use this for initialization
	void Awake () {

		// Background music loops at half volume. playMusic starts and stops it.
		bgMusicAudioSource = getAudioSource (bgMusic, true, true, 0.5f);
		buttonClickSource = getAudioSource (buttonClick, false, false, 1f);
		HornClickSource = getAudioSource (horn, false, false, 1);
		FailedClickSource = getAudioSource (Failed, false, false, 1);
		CompleteClickSource = getAudioSource (Complete, false, false, 1);
		WoodenClipSource = getAudioSource (woodenclip, false, false, 1);
		StreetLightSource = getAudioSource (StreetLightsClip, false, false, 1);
		BarrelClipSource = getAudioSource (BarrelClip, false, false, 1);
		MetalFenceSource = getAudioSource (MetalFenceClip, false, false, 1);
		MailBoxSource = getAudioSource (MailBoxClip, false, false, 1);
		BrickWallCollisionSource = getAudioSource (BrickWallCollisionClip, false, false, 1);

		// The loading sound loops, and no method in this class stops it.
		LoadingSoundSource=getAudioSource (Loading_Sound, true, false, 1);
	}

	/// <summary>
	/// animation is a command code: -1 starts the music, but only when sounds are enabled; -2 stops
	/// it whatever the flag says; any other value does nothing. For example, level selection sends
	/// -1 in Start and -2 when a level is picked.
	/// </summary>
	public void playMusic(int animation){
		if (StaticVariables.soundsEnabled && animation == -1)
		{
			bgMusicAudioSource.Play ();

		}



		if (animation == -2) {

			bgMusicAudioSource.Stop ();
		}
	}

	public void playButtonClickSound(){
		if (StaticVariables.soundsEnabled)
		{
			buttonClickSource.Play ();
		}
	}

	/// <summary>
	/// From here on, the play methods skip the soundsEnabled check.
	/// </summary>
	public void playHornClickSound(){
		HornClickSource.Play ();
	}
	public void playFailSound(){
		FailedClickSource.Play ();
	}
	public void playCompleteSound(){
		CompleteClickSource.Play ();
	}
	public void playMailBoxSound(){
		MailBoxSource.Play ();
	}
	public void playMetalFenceSound(){
		MetalFenceSource.Play ();
	}
	public void playBarrelClipSound(){
		BarrelClipSource.Play ();
	}
	public void playStreetLightsSound(){
		StreetLightSource.Play ();
	}
	public void playwoodenclipSound(){
		WoodenClipSource.Play ();
	}
	public void playBrickWallCollisionSound(){
		BrickWallCollisionSource.Play ();
	}

	public void playLoadingSound(){
		LoadingSoundSource.Play ();
	}





}
