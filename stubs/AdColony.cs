// Stand-in for the AdColony ad network's plugin: every zone has a rewarded video, and offering it
// plays it and reports success through OnV4VCResult.
using System;

public static class AdColony
{
	public static Action<bool, string, int> OnV4VCResult;

	public static bool IsV4VCAvailable(string zoneId)
	{
		return true;
	}

	public static void OfferV4VC(bool showPopup)
	{
		Console.WriteLine("AdColony: rewarded video played");

		if (OnV4VCResult != null)
		{
			OnV4VCResult(true, string.Empty, 0);
		}
	}
}
