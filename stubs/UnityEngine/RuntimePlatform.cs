// Stand-in for UnityEngine.RuntimePlatform: the platforms the project names or runs on here.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android,
		LinuxPlayer
	}
}
