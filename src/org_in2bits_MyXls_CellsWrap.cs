/*
 * Lets Lua scripts create and fill the Cells collection of a worksheet. Register attaches New,
 * Add, Merge, a string conversion and a read-only Count to the Lua class for Cells. Each callback
 * reads its arguments from the Lua stack by index, calls the matching .NET member, pushes any
 * result and returns how many values it pushed. Exceptions are caught and raised as Lua errors, so
 * none escape into the native caller.
 */
using System;
using LuaInterface;

public class org_in2bits_MyXls_CellsWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar here sits between BeginClass and EndClass, which bracket
		// the Cells class; the null setter leaves Count read-only from Lua.
		L.BeginClass(typeof(org.in2bits.MyXls.Cells), typeof(System.Object), null);
		L.RegFunction("Add", Add);
		L.RegFunction("Merge", Merge);
		L.RegFunction("New", _Createorg_in2bits_MyXls_Cells);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}
	/// <summary>
	/// New accepts exactly one argument, a Worksheet; any other count raises the ctor error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createorg_in2bits_MyXls_Cells(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				org.in2bits.MyXls.Worksheet arg0 = (org.in2bits.MyXls.Worksheet)ToLua.CheckObject<org.in2bits.MyXls.Worksheet>(L, 1);
				org.in2bits.MyXls.Cells obj = new org.in2bits.MyXls.Cells(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: org.in2bits.MyXls.Cells.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			// For colon calls the count includes the Cells object itself, so 4 means three real
			// arguments.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				org.in2bits.MyXls.Cells obj = (org.in2bits.MyXls.Cells)ToLua.CheckObject<org.in2bits.MyXls.Cells>(L, 1);
				// Lua numbers arrive as doubles and the cast truncates toward zero, so 3.9 becomes
				// 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				org.in2bits.MyXls.Cell o = obj.Add(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				org.in2bits.MyXls.Cells obj = (org.in2bits.MyXls.Cells)ToLua.CheckObject<org.in2bits.MyXls.Cells>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				org.in2bits.MyXls.XF arg3 = (org.in2bits.MyXls.XF)ToLua.CheckObject<org.in2bits.MyXls.XF>(L, 5);
				org.in2bits.MyXls.Cell o = obj.Add(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: org.in2bits.MyXls.Cells.Add");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Merge(IntPtr L)
	{
		try
		{
			// Merge needs the Cells object plus four numbers, each truncated to int, and pushes
			// nothing, hence the return of 0.
			ToLua.CheckArgsCount(L, 5);
			org.in2bits.MyXls.Cells obj = (org.in2bits.MyXls.Cells)ToLua.CheckObject<org.in2bits.MyXls.Cells>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.Merge(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Cells obj = (org.in2bits.MyXls.Cells)o;
			UInt16 ret = obj.Count;
			// The UInt16 count fits a Lua number without loss, anywhere from 0 to 65535.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
