// Stand-in for UnityEngine.SerializeField: marks a private field that the scene fills.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute
	{
	}
}
