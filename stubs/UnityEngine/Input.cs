// Stand-in for the Unity engine: keyboard input, read from the keys the host holds in each frame.
namespace UnityEngine
{
	public enum KeyCode { Return, Escape, Tab, Space, LeftShift, W, A, S, D }

	public class Input
	{
		public static bool anyKey { get { return Engine.held.Count > 0; } }

		public static bool GetKey (KeyCode key) { return Engine.held.Contains (key); }

		public static bool GetKeyDown (KeyCode key) { return GetKey (key) && !Engine.previous.Contains (key); }

		public static bool GetKeyUp (KeyCode key) { return !GetKey (key) && Engine.previous.Contains (key); }

		/// <summary>Horizontal is D minus A, Vertical is W minus S.</summary>
		public static float GetAxis (string axisName)
		{
			return axisName == "Horizontal" ? Axis (KeyCode.D, KeyCode.A) : Axis (KeyCode.W, KeyCode.S);
		}

		static float Axis (KeyCode positive, KeyCode negative)
		{
			return (GetKey (positive) ? 1 : 0) - (GetKey (negative) ? 1 : 0);
		}
	}
}
