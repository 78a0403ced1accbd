// Stand-in for UnityEngine.PlayerPrefs: strings kept in one JSON file in this machine's local
// application data folder (unity-player-prefs/PlayerPrefs.json), outside the checkout.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly string file = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-player-prefs", "PlayerPrefs.json");
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(file)
						? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file))
						: new Dictionary<string, string>();
				}

				return values;
			}
		}

		public static string GetString(string key)
		{
			string value;

			return Values.TryGetValue(key, out value) ? value : string.Empty;
		}

		/// <summary>
		/// Changes memory only; unlike Unity, which also writes prefs when the application quits,
		/// only Save stores them here.
		/// </summary>
		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, JsonConvert.SerializeObject(Values));
		}
	}
}
