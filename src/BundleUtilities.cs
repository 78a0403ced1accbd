/*
 * Gives the app's bundle identifier, read from Application.bundleIdentifier on each get.
 */
using UnityEngine;

public static class BundleUtilities
{
	public static string BundleIdentifier
	{
		get
		{
			return Application.bundleIdentifier;
		}
	}
}
