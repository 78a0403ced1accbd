// Stand-in for UnityEngine.Material: a named material with a main colour.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}
}
