// The start: does the host's part and no more. As tolua#'s client does, it opens a LuaState, binds
// the wraps and runs the script named by the first argument from LuaConst.luaDir; then, as Unity's
// player loop does, it starts CombineMeshTest and updates it once a frame for the number of frames
// in the second argument (60 when none is given), and prints the object's local Y angle.
using System;
using System.Reflection;
using LuaInterface;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("usage: Example <script.lua> [frames]");
			return 2;
		}
		int frames = args.Length > 1 ? int.Parse(args[1]) : 60;
		CombineMeshTest cube = new CombineMeshTest();
		using (LuaState lua = new LuaState())
		{
			LuaBinder.Bind(lua);
			try
			{
				lua.DoFile(args[0]);
			}
			catch (LuaException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			Send(cube, "Start");
			for (int frame = 0; frame < frames; frame++)
			{
				Send(cube, "Update");
			}
		}
		Console.WriteLine(cube.transform.localEulerAngles.y);
		return 0;
	}

	// Calls a MonoBehaviour's message method (Start, Update) by name, as Unity does.
	public static void Send(MonoBehaviour behaviour, string message)
	{
		behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(behaviour, null);
	}
}
