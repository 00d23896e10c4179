// Stand-in for the Unity Ads helper: there is no ad network here. The host reports how a shown ad
// ended, and the helper raises the matching event; before Initialize every ad fails.
using System;
using UnityEngine;

public static class UnityAdsHelper
{
	public enum AdResult { Finished, Skipped, Failed }

	public static event Action onFinished;
	public static event Action onFailed;
	public static event Action onSkipped;

	static UnityAdsSettings settings;

	public static void Initialize()
	{
		settings = ScriptableObject.CreateInstance<UnityAdsSettings>();
		Log(settings.showInfoLogs, "Initialized game " + settings.androidGameId + (settings.enableTestMode ? " in test mode" : ""));
	}

	/// <summary>The host's call: how the ad that was shown ended.</summary>
	public static void ReportAdResult(AdResult result)
	{
		if (settings == null || result == AdResult.Failed)
		{
			Log(settings == null || settings.showErrorLogs, "Ad failed");
			onFailed?.Invoke();
		}
		else if (result == AdResult.Skipped)
		{
			Log(settings.showWarningLogs, "Ad skipped");
			onSkipped?.Invoke();
		}
		else
		{
			Log(settings.showDebugLogs, "Ad finished");
			onFinished?.Invoke();
		}
	}

	static void Log(bool show, string message)
	{
		if (show)
		{
			Debug.Log("UnityAds: " + message);
		}
	}
}
