// A plain stand-in for the Unity engine: only the members that src/ calls, so that the project's
// MonoBehaviour and LuaConst run outside Unity. It renders nothing.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform
	{
		public Vector3 localEulerAngles;

		// Turns the local Euler angles by the given degrees, each kept in 0 to 360.
		public void Rotate(Vector3 eulers)
		{
			localEulerAngles = new Vector3(Wrap(localEulerAngles.x + eulers.x), Wrap(localEulerAngles.y + eulers.y), Wrap(localEulerAngles.z + eulers.z));
		}

		static float Wrap(float degrees)
		{
			degrees %= 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}
	}

	public class MonoBehaviour
	{
		public Transform transform { get; } = new Transform();
	}

	public static class Application
	{
		// As in the editor: the Assets folder of the project, here the current directory.
		public static string dataPath => Environment.CurrentDirectory + "/Assets";

		public static string persistentDataPath => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
	}
}
