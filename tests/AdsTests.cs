using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Assets.Model;
using Constants;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The ad stand-ins print each action, so each test reads what ran from the console.
/// </summary>
public class AdsTests : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter log = new StringWriter();

	public AdsTests()
	{
		Console.SetOut(log);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.bundleIdentifier = string.Empty;
		var configurator = new GameObject("Configurator").AddComponent<Configurator>();
		JsonUtility.FromJsonOverwrite("{\"platformConfigurations\":[{\"platform\":\"LinuxPlayer\",\"admobInterstitialID\":\"linux\",\"adColonyZones\":[\"zone\"]},{\"platform\":\"Android\",\"admobInterstitialID\":\"android\"}]}", configurator);
		// DataModel's player is a static cache shared by every test, so its flags must be reset
		// here.
		DataModel.PlayerInfo.PaidOnce = false;
		DataModel.PlayerInfo.Gold = Default.GOLD;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		// Gold is restored because a value above CHEATER_MAX_MONEY would make the next test's
		// player a cheater.
		DataModel.PlayerInfo.Gold = Default.GOLD;
	}

	private int Count(string action)
	{
		// action is a regex pattern; plain words match literally, counted over the whole log.
		return Regex.Matches(log.ToString(), action).Count;
	}

	[Fact]
	public void FullscreenAdsLoadEveryThirdCallAlwaysForCheatersAndNeverForPaidPlayers()
	{
		for (int i = 0; i < 3; i++)
		{
			ShowFullScreenAds.ShowAdsOnCount();
		}

		Assert.Equal(1, Count("linux: loading"));
		Loom.Instance.gameObject.SendMessage("Update");

		DataModel.PlayerInfo.PaidOnce = true;
		for (int i = 0; i < 3; i++)
		{
			ShowFullScreenAds.ShowAdsOnCount();
		}

		// A paid player gets no ad and no new load unless the call forces one.
		Assert.Null(ShowFullScreenAds.LoadFullScreen());
		Assert.Equal(1, Count("loading"));
		Assert.NotNull(ShowFullScreenAds.LoadFullScreen(true));
		Assert.Equal(1, Count("shown"));

		DataModel.PlayerInfo.PaidOnce = false;
		DataModel.PlayerInfo.Gold = Default.CHEATER_MAX_MONEY + 1;
		ShowFullScreenAds.ShowAdsOnCount();
		// loading goes from 1 to 2 at the forced load and to 3 at the cheater's single call, so a
		// cheater skips the every-third count.
		Assert.Equal(3, Count("loading"));
	}

	[Fact]
	public void TheBundleTheCodeNamesGetsARewardedVideoOrOnAndroidABanner()
	{
		// Unity's part sets the identifier that LoadFullScreen compares with: its one string (ldstr).
		var method = typeof(ShowFullScreenAds).GetMethod("LoadFullScreen");
		var il = method.GetMethodBody().GetILAsByteArray();
		var ldstr = Enumerable.Range(0, il.Length - 4).First(i => il[i] == 0x72 && il[i + 4] == 0x70);
		Application.bundleIdentifier = method.Module.ResolveString(BitConverter.ToInt32(il, ldstr + 1));

		// With the matching bundle the call returns null, grants 500 gold and loads nothing on
		// Linux.
		Assert.Null(ShowFullScreenAds.LoadFullScreen());
		Assert.Equal(Default.GOLD + 500, DataModel.PlayerInfo.Gold);
		Assert.Equal(0, Count("loading"));

		// On Android the same bundle shows a banner, offers a rewarded video and still loads the
		// Android interstitial.
		Application.platform = RuntimePlatform.Android;
		ShowFullScreenAds.LoadFullScreen();
		Assert.Equal(1, Count("banner shown"));
		Assert.Equal(1, Count("rewarded video"));
		Assert.Equal(1, Count("android: loading"));
	}

	[Fact]
	public void VideoManagerPlaysOneNetworkOnceStarted()
	{
		var results = new List<ShowResult>();
		// Before any VideoManager has run Start, no network is ready and ShowVideo never calls
		// back.
		Assert.False(VideoManager.CanShowVideo());
		VideoManager.ShowVideo(results.Add);
		Assert.Empty(results);

		// Start is sent by hand, since AddComponent only calls Awake.
		new GameObject("VideoManager").AddComponent<VideoManager>().gameObject.SendMessage("Start");
		Assert.True(VideoManager.CanShowVideo());
		VideoManager.ShowVideo(results.Add);

		Assert.Equal(new[] { ShowResult.Finished }, results);
		Assert.Equal(1, Count("video played"));
	}
}
