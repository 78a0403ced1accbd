/*
 * Fills a static, ordered list of video ad providers once, on the first Start call, and plays a
 * video from the first provider reporting one ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

public class VideoManager : MonoBehaviour
{
    static bool initialized = false;
	static readonly List<IVideoAds> videoAds = new List<IVideoAds>();

	void Start()
	{
		// Static state survives across instances, so later components skip adding duplicate
		// providers.
		if (initialized) return;

        videoAds.Add(new ApplifierVideoAds());
        videoAds.Add(new AdColonyVideoAds());
		videoAds.Add(new VungleVideoAds());

		initialized = true;
	}

    public static bool CanShowVideo()
    {
        return videoAds.Any(ad => ad.CanShowVideo());
    }

    public static void ShowVideo(Action<ShowResult> completedAction)
    {
        foreach (var video in videoAds)
        {
            if (!video.CanShowVideo())
                continue;

            video.ShowVideo(completedAction);
            // Stops after one provider, so list order sets priority.
            break;
        }
    }
}
