// A stand-in for the tolua# runtime's value marshalling (ToLua, TypeChecker, StackTraits): only
// the members that src/ calls. A C# object reaches Lua as a userdata that holds a GCHandle to it,
// with the class table of its type (or nearest base type or interface) as its metatable.
using System;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
	public static class ToLua
	{
		public static object ToObject(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.UserData)
			{
				return null;
			}
			return HandleAt(lua, stackPos).Target;
		}

		// The handle that PushObject writes into a userdata.
		internal static GCHandle HandleAt(Lua lua, int stackPos)
		{
			return GCHandle.FromIntPtr(Marshal.ReadIntPtr(lua.ToUserData(stackPos)));
		}

		// nil, a number (as double), a string, a boolean, or the object a userdata holds.
		public static object ToVarObject(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			switch (lua.Type(stackPos))
			{
				case LuaType.Number:
					return lua.ToNumber(stackPos);
				case LuaType.String:
					return lua.ToString(stackPos, false);
				case LuaType.Boolean:
					return lua.ToBoolean(stackPos);
				default:
					return ToObject(L, stackPos);
			}
		}

		public static object CheckObject<T>(IntPtr L, int stackPos)
		{
			return CheckObject(L, stackPos, typeof(T));
		}

		// nil gives null; anything but a userdata holding a t raises.
		public static object CheckObject(IntPtr L, int stackPos, Type t)
		{
			Lua lua = Lua.FromIntPtr(L);
			object o = ToObject(L, stackPos);
			if (lua.IsNoneOrNil(stackPos) || t.IsInstanceOfType(o))
			{
				return o;
			}
			throw LuaDLL.ArgumentError(lua, stackPos, t.FullName);
		}

		public static void PushObject(IntPtr L, object o)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (o == null)
			{
				lua.PushNil();
				return;
			}
			Marshal.WriteIntPtr(lua.NewUserData(IntPtr.Size), GCHandle.ToIntPtr(GCHandle.Alloc(o)));
			LuaState.PushMetatable(lua, o.GetType());
			lua.SetMetaTable(-2);
		}

		public static void Push(IntPtr L, Enum e)
		{
			PushObject(L, e);
		}

		// A Lua string only: a number or nil raises.
		public static string CheckString(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.String)
			{
				throw LuaDLL.ArgumentError(lua, stackPos, "string");
			}
			return lua.ToString(stackPos, false);
		}

		public static string ToString(IntPtr L, int stackPos)
		{
			return Lua.FromIntPtr(L).ToString(stackPos, false);
		}

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int top = LuaDLL.lua_gettop(L);
			if (top != count)
			{
				throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		public static int op_ToString(IntPtr L)
		{
			object o = ToObject(L, 1);
			LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
			return 1;
		}
	}

	public static class TypeChecker
	{
		// String: a Lua string; Int32: a number; Boolean: a boolean; else a userdata holding a T.
		public static bool CheckTypes<T>(IntPtr L, int pos)
		{
			LuaType type = Lua.FromIntPtr(L).Type(pos);
			if (typeof(T) == typeof(string))
			{
				return type == LuaType.String;
			}
			if (typeof(T) == typeof(int))
			{
				return type == LuaType.Number;
			}
			if (typeof(T) == typeof(bool))
			{
				return type == LuaType.Boolean;
			}
			return ToLua.ToObject(L, pos) is T;
		}
	}

	public static class StackTraits<T>
	{
		// A userdata holding a T; anything else, nil included, raises.
		public static T Check(IntPtr L, int pos)
		{
			if (ToLua.ToObject(L, pos) is T value)
			{
				return value;
			}
			throw LuaDLL.ArgumentError(Lua.FromIntPtr(L), pos, typeof(T).FullName);
		}
	}
}
