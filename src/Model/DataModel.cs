using UnityEngine;

namespace Assets.Model
{
	/// <summary>
	/// The player's data. Each part is read from PlayerPrefs on first use, or made new, and is
	/// saved under its type's name.
	/// </summary>
	public static class DataModel
	{
		private static PlayerInfo playerInfo;
		private static Inventory inventory;
		private static RaceManager raceManager;
		private static PersonalizationManager personalizationManager;

		public static PlayerInfo PlayerInfo
		{
			get { return playerInfo ?? (playerInfo = Load<PlayerInfo>()); }
		}

		public static Inventory Inventory
		{
			get { return inventory ?? (inventory = Load<Inventory>()); }
		}

		public static RaceManager RaceManager
		{
			get { return raceManager ?? (raceManager = Load<RaceManager>()); }
		}

		public static PersonalizationManager PersonalizationManager
		{
			get { return personalizationManager ?? (personalizationManager = Load<PersonalizationManager>()); }
		}

		private static T Load<T>() where T : new()
		{
			var json = PlayerPrefs.GetString(typeof(T).Name);

			return string.IsNullOrEmpty(json) ? new T() : JsonUtility.FromJson<T>(json);
		}

		public static void Save(object data)
		{
			PlayerPrefs.SetString(data.GetType().Name, JsonUtility.ToJson(data));
			PlayerPrefs.Save();
		}
	}
}
