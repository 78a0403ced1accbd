// Stand-in for the interstitial ad network: an ad starts loading when it is created and is loaded
// on a later frame, through Loom's main-thread queue; Show prints that it was shown.
using System;

public class FullscreenAdsWrapper
{
	private readonly string adUnitId;

	public event Action<FullscreenAdsWrapper> AdLoaded;

	public FullscreenAdsWrapper(string adUnitId)
	{
		this.adUnitId = adUnitId;
		Console.WriteLine("Fullscreen ad " + adUnitId + ": loading");
		Loom.QueueOnMainThread(() =>
		{
			if (AdLoaded != null)
			{
				AdLoaded(this);
			}
		});
	}

	public void Show()
	{
		Console.WriteLine("Fullscreen ad " + adUnitId + ": shown");
	}
}
