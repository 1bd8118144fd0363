// Stand-ins for the ad services: nothing is shown, each call prints what it would show. A rewarded
// video, showing nothing, reports itself closed at once.
using System;
using UnityEngine;

public class AdsMainManagerController
{
	public enum AdType { SELECTION, GP }
}

public class AdLoadWarning
{
	public static AdLoadWarning Instance = new AdLoadWarning();

	public void CallAdWarning(AdsMainManagerController.AdType type)
	{
		Debug.Log("Ad: warning, then a " + type + " ad");
	}
}

public class AdCallingHelper
{
	public static AdCallingHelper AdCallingHelper_ins = new AdCallingHelper();

	public void HideBigBanner()
	{
		Debug.Log("Ad: big banner hidden");
	}
}

public class AdsManagerMainMenu
{
	public static AdsManagerMainMenu instance = new AdsManagerMainMenu();
	public static event Action<string> onRewardedVideoClosedEvent;

	public void request_smart_banner()
	{
		Debug.Log("Ad: smart banner");
	}

	public void ShowRewardedVideo()
	{
		Debug.Log("Ad: rewarded video");
		onRewardedVideoClosedEvent?.Invoke("rewarded_video");
	}
}
