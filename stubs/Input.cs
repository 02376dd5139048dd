// A stand-in for the Unity engine (not the real thing): Input reads the touches and keys that the host
// set for the current frame (EngineHost.SetTouches / SetKeyDown); there is no device.
namespace UnityEngine
{
	public static class Input
	{
		public static int touchCount { get { return World.touches.Length; } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= World.touches.Length)
				throw new System.ArgumentException("Index out of bounds.");
			return World.touches[index];
		}

		/// <summary>True during the frame the host pressed the key in.</summary>
		public static bool GetKeyDown(KeyCode key) { return World.keysDown.Contains(key); }
	}

	/// <summary>The scene camera. Touches already come in world units, so its conversions are the identity.</summary>
	public class Camera : Behaviour
	{
		private static Camera mainCamera;

		public static Camera main
		{
			get
			{
				if (mainCamera == null) mainCamera = new Camera();
				return mainCamera;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
