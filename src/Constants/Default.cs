/*
 * Holds fixed tuning values for currency, scoring, revives, ads and camera placement as constants.
 * It also holds a few static fields with program-wide settings that any code can read or reassign
 * at runtime.
 */
using UnityEngine;

namespace Constants
{
	public static class Default
	{
		public const int ADD_GOLD = 1500;
		public const int GOLD = 500;
		public const int CASH = 0;
		public const int REVIVE_COUNT = 3;
		public const string PLAYER_NAME = "Player";
		public const int SHOW_ADS_COUNT = 3;
		public const int BOOSTER_COST = 4000;
		public const int VIP_EXTRA_MONEY = 40000;
		public const int CHEATER_MAX_MONEY = 10000000;
		public const int COMBO_MULTIPLIER_MONEY = 2;
		public const int NEAR_MISS_MONEY = 5;
		public const int DISTANCE_MULTIPLIER_MONEY = 10;
		public const int TIME_OVER_N_MULTIPLIER_MONEY = 15;
		public const int TIME_ON_LANE_MULTIPLIER_MONEY = 25;
		public const int DISTANCE_SCORE_MULTIPLIER = 15;
		public const int TIME_OVER_N_SCORE_MULTIPLIER = 25;
		public const int TIME_ON_LANE_SCORE_MULTIPLIER = 15;
		public const int NEAR_MISS_SCORE_MULTIPLIER = 5;
		public const float FUEL_USAGE_FACTOR = 1f;
		public const float DISTANCE_MULTIPLIER = 0.1f;
		public const float TIME_OVER_N_MULTIPLIER = 0.1f;
		public const float NEARMISS_DISTANCE = 1f;
		public const float SPEED_OVER_N = 1.1f;
		public const int REVIVE_COST = 500;
		public const int MIN_RATE_COST = 25000;
		/// <summary>
		/// The far and near pairs hold identical distance and height numbers.
		/// </summary>
		public const float cameraFarDistance = 11.3f;
		public const float cameraFarHeight = 5.55f;
		public const float cameraNearDistance = 11.3f;
		public const float cameraNearHeight = 5.55f;


		/// <summary>
		/// Unlike the constants above, these are ordinary static fields: they only start from these
		/// values, and any assignment is seen by every reader in the program.
		/// </summary>
		public static ControllType controllType = ControllType.WHEEL;
		public static CameraType GameCameraSettings = CameraType.NEAR;
		public static bool RECORDREPLAY = false;
		public static bool HDAndroid = false;
	}

}
