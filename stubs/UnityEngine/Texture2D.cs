// Stand-in for UnityEngine.Texture2D: a named texture, with no pixels.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}
}
