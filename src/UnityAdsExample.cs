/*
 * Initializes the ad helper, then subscribes the ad result handlers on Start.
 */
using UnityEngine;

public class UnityAdsExample : MonoBehaviour
{
	private void Start()
	{
		UnityAdsHelper.Initialize();
		UnityAdsEventListener.SetListeners();
	}
}
