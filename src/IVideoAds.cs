using System;
using UnityEngine.Advertisements;

/// <summary>
/// A video ad network.
/// </summary>
public interface IVideoAds
{
	bool CanShowVideo();

	void ShowVideo(Action<ShowResult> completedAction);
}
