// Stand-in for Unity's asset loading (Resources, TextAsset, Application): text assets are the files
// copied beside the build under Resources/, prefabs are what the host registers by path.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		private static Dictionary<string, Object> registered = new Dictionary<string, Object>();

		/// <summary>The host's part: what the project's Resources folder holds as a prefab.</summary>
		public static void Register(string path, Object asset)
		{
			registered[path] = asset;
		}

		/// <summary>The asset at the path without its extension, or null.</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (registered.TryGetValue(path, out asset))
			{
				return asset;
			}
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}
}
