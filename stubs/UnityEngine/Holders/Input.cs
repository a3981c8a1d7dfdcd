// Stand-in for UnityEngine's Input, Touch, TouchPhase, KeyCode, Screen (Unity engine, not rebuilt here). No device: the pointer (mouse or first finger) is where the host puts it (Host.PointerPosition, Host.PointerHeld: pressed on the frame it goes down, released on the frame it goes up), and so is the tilt (Host.Acceleration).
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary }

	public enum KeyCode { }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition => Host.PointerPosition;
		public static Vector3 acceleration => Host.Acceleration;
		public static Touch[] touches => new Touch[0];
		public static int touchCount => 0;
		public static Touch GetTouch(int index) => touches[index];
		public static float GetAxis(string axisName) => 0f;
		public static bool GetMouseButton(int button) => button == 0 && Host.PointerHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && Host.s_held && !Host.s_heldBefore;
		public static bool GetMouseButtonUp(int button) => button == 0 && !Host.s_held && Host.s_heldBefore;
		public static bool GetKeyDown(KeyCode key) => false;
	}

	public static class Screen
	{
		public static int width => 1080;
		public static int height => 1920;
		public static float dpi => 420f;
	}
}
