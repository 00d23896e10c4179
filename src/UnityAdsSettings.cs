using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif


public class UnityAdsSettings : ScriptableObject
{

	public const string defaultIosGameId     = "YOUR_IOS_GAME_ID";
	public const string defaultAndroidGameId = "YOUR_ANDROID_GAME_ID";

	public string iosGameId         = defaultIosGameId;
	public string androidGameId     = defaultAndroidGameId;
	public bool enableTestMode      = true;


	public bool showInfoLogs        = false;
	public bool showDebugLogs       = false;
	public bool showWarningLogs     = true;
	public bool showErrorLogs       = true;
}
