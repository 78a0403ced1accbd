// Stand-in for UnityEngine.SocialPlatforms.UserState: whether a profile is online.
namespace UnityEngine.SocialPlatforms
{
	public enum UserState
	{
		Online,
		Offline
	}
}
