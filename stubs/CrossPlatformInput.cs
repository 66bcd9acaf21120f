// Stand-in for Unity Standard Assets' CrossPlatformInputManager: it hands on to Input.
namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name)
		{
			return UnityEngine.Input.GetAxis(name);
		}

		public static bool GetButtonDown(string name)
		{
			return UnityEngine.Input.GetButtonDown(name);
		}
	}
}
