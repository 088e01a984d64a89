// Stand-in for the Unity engine: the UI components that a GameObject carries.
namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}

	public class Text : Component
	{
		public string text;
	}
}
