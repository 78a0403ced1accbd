// Stand-in for UnityEngine.Object (the Unity engine is not on these machines): a name, and
// DontDestroyOnLoad, which has no scene to outlive here.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad(Object target)
		{
		}
	}
}
