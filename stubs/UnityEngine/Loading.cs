// Stand-in for the Unity engine: scene loads, which record the build index (no scene is written), and Mathf and Debug.
using System;

namespace UnityEngine
{
	/// <summary>Progress rises by a fixed step each frame up to 0.9; the frame after that, the load is done.</summary>
	public class AsyncOperation
	{
		const float Step = .225f;
		readonly int level;
		int frames;

		internal AsyncOperation (int level)
		{
			this.level = level;
			Engine.loads.Add (this);
		}

		public bool isDone { get; private set; }
		public float progress { get { return isDone ? 1f : Math.Min (.9f, frames * Step); } }

		internal void Advance ()
		{
			if (progress < .9f) {
				frames++;
				return;
			}
			isDone = true;
			Engine.level = level;
			Engine.loads.Remove (this);
		}
	}

	public static class Application
	{
		/// <summary>-1 until a load: the running scene is outside the build list.</summary>
		public static int loadedLevel { get { return Engine.level; } }

		public static void LoadLevel (int index) { Engine.level = index; }

		public static AsyncOperation LoadLevelAsync (int index) { return new AsyncOperation (index); }
	}

	public static class Mathf
	{
		public static float Clamp01 (float value) { return Math.Clamp (value, 0f, 1f); }

		/// <summary>A half rounds to the even integer.</summary>
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) { return new AsyncOperation (sceneBuildIndex); }
	}
}
