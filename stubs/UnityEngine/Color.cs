// Stand-in for UnityEngine.Color: an RGBA colour and the blend between two.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color Lerp(Color from, Color to, float t)
		{
			t = System.Math.Clamp(t, 0f, 1f);

			return new Color
			{
				r = from.r + (to.r - from.r) * t,
				g = from.g + (to.g - from.g) * t,
				b = from.b + (to.b - from.b) * t,
				a = from.a + (to.a - from.a) * t
			};
		}
	}
}
