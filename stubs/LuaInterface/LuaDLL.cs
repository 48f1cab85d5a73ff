// A stand-in for the tolua# runtime's native layer (LuaDLL and the callback types): only the
// members that src/ and LuaBinder call, handed to the Lua 5.4 VM of the KeraLua package.
// No member raises a Lua error from inside a C# callback, since that would longjmp over managed
// frames: a failed call pushes the error marker and its message, and the Lua wrapper that LuaState
// puts around every registered function raises it once the C# function has returned.
using System;
using System.Collections.Concurrent;
using KeraLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}

	public static class LuaDLL
	{
		internal const string ErrorKey = "LuaInterface.error";

		// Every delegate handed to native code, kept for as long as the process lives.
		static readonly ConcurrentDictionary<LuaCSFunction, LuaFunction> natives = new ConcurrentDictionary<LuaCSFunction, LuaFunction>();

		internal static void PushFunction(Lua lua, LuaCSFunction fn)
		{
			lua.PushCFunction(natives.GetOrAdd(fn, f => new LuaFunction(f)));
		}

		// The message of a bad argument, as Lua words it.
		internal static LuaException ArgumentError(Lua lua, int stackPos, string expected)
		{
			object o = ToLua.ToObject(lua.Handle, stackPos);
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, o != null ? o.GetType().FullName : lua.TypeName(stackPos)));
		}

		public static int lua_gettop(IntPtr L)
		{
			return Lua.FromIntPtr(L).GetTop();
		}

		public static void lua_pushvalue(IntPtr L, int idx)
		{
			Lua.FromIntPtr(L).PushCopy(idx);
		}

		public static double lua_tonumber(IntPtr L, int idx)
		{
			return Lua.FromIntPtr(L).ToNumber(idx);
		}

		public static bool lua_toboolean(IntPtr L, int idx)
		{
			return Lua.FromIntPtr(L).ToBoolean(idx);
		}

		public static void lua_pushnumber(IntPtr L, double number)
		{
			Lua.FromIntPtr(L).PushNumber(number);
		}

		public static void lua_pushinteger(IntPtr L, long n)
		{
			Lua.FromIntPtr(L).PushInteger(n);
		}

		public static void lua_pushboolean(IntPtr L, bool value)
		{
			Lua.FromIntPtr(L).PushBoolean(value);
		}

		public static void lua_pushstring(IntPtr L, string str)
		{
			Lua.FromIntPtr(L).PushString(str);
		}

		public static double luaL_checknumber(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			double? number = lua.ToNumberX(stackPos);
			if (number == null)
			{
				throw ArgumentError(lua, stackPos, "number");
			}
			return number.Value;
		}

		public static bool luaL_checkboolean(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.Boolean)
			{
				throw ArgumentError(lua, stackPos, "boolean");
			}
			return lua.ToBoolean(stackPos);
		}

		// Leaves the error marker and the message as the function's two results.
		public static int luaL_throw(IntPtr L, string message)
		{
			Lua lua = Lua.FromIntPtr(L);
			lua.GetField(LuaRegistry.Index, ErrorKey);
			lua.PushString(message);
			return 2;
		}

		public static int toluaL_exception(IntPtr L, Exception e)
		{
			return luaL_throw(L, e.Message);
		}

		// With o null the object was a nil self, and the message says so.
		public static int toluaL_exception(IntPtr L, Exception e, object o, string message)
		{
			return luaL_throw(L, o == null ? message : e.Message);
		}

		// Replaces the object on top of the stack with a table whose indexing calls get with the
		// object and the key.
		public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
		{
			Lua lua = Lua.FromIntPtr(L);
			lua.GetField(LuaRegistry.Index, LuaState.BindThisKey);
			lua.Insert(-2);
			PushFunction(lua, get);
			lua.PCall(2, 1, 0);
		}
	}
}
