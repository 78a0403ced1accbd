// Common part of the video ad network stand-ins: always ready, and a video plays to its end.
using System;
using UnityEngine.Advertisements;

public abstract class VideoAdsStandIn : IVideoAds
{
	public bool CanShowVideo()
	{
		return true;
	}

	public void ShowVideo(Action<ShowResult> completedAction)
	{
		Console.WriteLine(GetType().Name + ": video played");
		completedAction(ShowResult.Finished);
	}
}
