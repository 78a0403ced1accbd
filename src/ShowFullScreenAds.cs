#define CHARTBOOST
#define ALLOW_ADCOLONY
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System;
using Assets.Model;

public class ShowFullScreenAds : MonoBehaviour
{
	#region Fields

	private const int MAX_ADS_IN_QUEUE = 5;

	private static readonly Queue<FullscreenAdsWrapper> ads = new Queue<FullscreenAdsWrapper>();


	private static int showCount = 0;

	private static FullscreenAdsWrapper creatingAd;
	#endregion


	private void Start()
	{
		ShowAdsOnCount();
	}

	public static void ShowAdsOnCount()
	{
		if(DataModel.PlayerInfo.IsCheater)
		{
			LoadFullScreen();
			return;
		}
		if(DataModel.PlayerInfo.PaidOnce)
			return;
		showCount = (showCount + 1) % Constants.Default.SHOW_ADS_COUNT;
		if (showCount == 0)
		{
			LoadFullScreen();
		}
	}

	public static void CreateAds()
	{
		if (ads.Count >= MAX_ADS_IN_QUEUE)
			return;
		
		PlatformConfiguration platformConfig = Configurator.Instance.PlatformConfiguration;
		
		creatingAd = new FullscreenAdsWrapper(platformConfig.admobInterstitialID);

		creatingAd.AdLoaded += (wrapper) => ads.Enqueue(wrapper);
	}

	public static FullscreenAdsWrapper LoadFullScreen(bool force = false)
	{
		if(DataModel.PlayerInfo.PaidOnce && !force)
			return null;
		PlatformConfiguration platformConfig = Configurator.Instance.PlatformConfiguration;
#if ALLOW_ADCOLONY
		if("com.obredor.roaddrivers" == BundleUtilities.BundleIdentifier)
		{
			if(Application.platform == RuntimePlatform.Android && Appodeal.isLoaded())
			{
	        	Appodeal.showBanner();
			}
			else if(AdColony.IsV4VCAvailable(platformConfig.adColonyZones[0]))
			{
				AdColony.OnV4VCResult = (bool success, string name, int amount) =>
				{
					if(success)
					{
						PlayerInfo playerInfo = DataModel.PlayerInfo;
						playerInfo.Gold = playerInfo.Gold + 500;
					}
				};
				AdColony.OfferV4VC(false);
				return null;
			}
		}
#endif

		FullscreenAdsWrapper fullscreenAdsWrapper = null;

		if (ads.Count > 0)
		{
			fullscreenAdsWrapper = ads.Dequeue();
			fullscreenAdsWrapper.Show();
		}

		if(creatingAd == null || ads.Count < MAX_ADS_IN_QUEUE)
		{
			CreateAds();
		}

		return fullscreenAdsWrapper;
	}
}
