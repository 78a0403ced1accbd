// Stand-in for the analytics service: a purchase event is printed instead of sent.
using System;

public static class GameAnalyticsEvents
{
	public static void Buy(BuyableItem item)
	{
		Console.WriteLine("Analytics: bought " + item.itemType + " " + item.id);
	}
}
