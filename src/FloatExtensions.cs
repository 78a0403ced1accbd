using System;

public static class FloatExtensions
{
	/// <summary>
	/// A multiplier as a signed percent: 1.2 gives "+20%" and 1 gives "+0%".
	/// </summary>
	public static string PlusPercent(this float multiplier)
	{
		return ((int)Math.Round((multiplier - 1f) * 100f)).ToString("+0;-0;+0") + "%";
	}
}
