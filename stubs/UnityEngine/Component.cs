// Stand-in for UnityEngine.Component: the GameObject it is attached to.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}
}
