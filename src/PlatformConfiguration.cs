/*
 * Groups ad network identifiers for one runtime platform; the Serializable attribute lets Unity
 * serialize instances inside other objects.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformConfiguration
{
		public RuntimePlatform platform;
		public string admobBannerID;
		public string admobInterstitialID;
		public string unityAdsID;
		public string adColonyId;
		public string[] adColonyZones;
}
