// Stand-in for UnityEngine.Resources: a texture named after the file Resources/<path>.png in the
// program's folder, or null where none lies.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");

			return File.Exists(file) ? new Texture2D { name = Path.GetFileName(path) } : null;
		}
	}
}
