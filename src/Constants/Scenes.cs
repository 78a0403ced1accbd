/*
 * Names the car shop scene and tells whether it is the level now loaded.
 */
using UnityEngine;

namespace Constants
{
	public static class Scenes
	{
		public const string CAR_SHOP = "CarShop";

		public static bool IsInCarShop()
		{
			return Application.loadedLevelName == CAR_SHOP;
		}
	}
}
