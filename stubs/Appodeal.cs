// Stand-in for the Appodeal ad network's plugin: a banner is always loaded, and showing it prints.
using System;

public static class Appodeal
{
	public static bool isLoaded()
	{
		return true;
	}

	public static void showBanner()
	{
		Console.WriteLine("Appodeal: banner shown");
	}
}
