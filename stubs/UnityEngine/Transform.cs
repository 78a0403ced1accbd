// Stand-in for UnityEngine.Transform: a model in the scene, here only a named object.
namespace UnityEngine
{
	public class Transform : Component
	{
	}
}
