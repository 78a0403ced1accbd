// Stand-in for UnityEngine.Application: the running player. Unity's part sets the platform and the
// bundle identifier, and LoadLevel only records the level's name.
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string bundleIdentifier = string.Empty;
		public static string loadedLevelName = string.Empty;

		public static bool isPlaying
		{
			get { return true; }
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}
}
