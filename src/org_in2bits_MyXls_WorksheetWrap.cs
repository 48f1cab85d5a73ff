/*
 * Binds the Worksheet type to Lua. Scripts can add column info and merge areas, write a DataTable
 * into the sheet, and read or set its name, visibility, sheet type and protection flag, while
 * Cells and Rows are read-only. The method callbacks first demand an exact stack size through
 * CheckArgsCount, counting the worksheet itself. They then convert each argument by index, call
 * the .NET method and return 0, since none of them push a result. The property callbacks take the
 * receiver at index 1 and, for setters, the value at index 2, and they supply a nil-index message
 * with any caught exception.
 */
using System;
using LuaInterface;

public class org_in2bits_MyXls_WorksheetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(org.in2bits.MyXls.Worksheet), typeof(System.Object), null);
		L.RegFunction("AddColumnInfo", AddColumnInfo);
		L.RegFunction("AddMergeArea", AddMergeArea);
		L.RegFunction("Write", Write);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Visibility", get_Visibility, set_Visibility);
		L.RegVar("SheetType", get_SheetType, set_SheetType);
		L.RegVar("Cells", get_Cells, null);
		L.RegVar("Rows", get_Rows, null);
		L.RegVar("Protected", get_Protected, set_Protected);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddColumnInfo(IntPtr L)
	{
		try
		{
			// Two stack values are expected: the worksheet at 1 and a ColumnInfo at 2. CheckObject
			// raises a Lua error if index 2 holds some other type.
			ToLua.CheckArgsCount(L, 2);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)ToLua.CheckObject<org.in2bits.MyXls.Worksheet>(L, 1);
			org.in2bits.MyXls.ColumnInfo arg0 = (org.in2bits.MyXls.ColumnInfo)ToLua.CheckObject<org.in2bits.MyXls.ColumnInfo>(L, 2);
			obj.AddColumnInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMergeArea(IntPtr L)
	{
		try
		{
			// The merge area at index 2 is converted through the generic StackTraits check rather
			// than CheckObject.
			ToLua.CheckArgsCount(L, 2);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)ToLua.CheckObject<org.in2bits.MyXls.Worksheet>(L, 1);
			org.in2bits.MyXls.MergeArea arg0 = StackTraits<org.in2bits.MyXls.MergeArea>.Check(L, 2);
			obj.AddMergeArea(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		try
		{
			// Four values are expected: the worksheet, a System.Data.DataTable passed as a .NET
			// object, and two numbers truncated to int, so 1.5 becomes 1.
			ToLua.CheckArgsCount(L, 4);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)ToLua.CheckObject<org.in2bits.MyXls.Worksheet>(L, 1);
			System.Data.DataTable arg0 = (System.Data.DataTable)ToLua.CheckObject<System.Data.DataTable>(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.Write(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		// Receiver handling matches every getter here: a nil self makes the property read throw,
		// and the catch turns that into the Name index error.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Visibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			org.in2bits.MyXls.WorksheetVisibilities ret = obj.Visibility;
			// Enum-typed properties are pushed through the generic ToLua.Push rather than
			// lua_pushnumber.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Visibility on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SheetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			org.in2bits.MyXls.WorksheetTypes ret = obj.SheetType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SheetType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cells(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			org.in2bits.MyXls.Cells ret = obj.Cells;
			// The returned object is what the Cells bindings act on, and Lua cannot replace it
			// because Cells has no setter registered.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cells on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rows(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			org.in2bits.MyXls.Rows ret = obj.Rows;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Rows on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Protected(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			bool ret = obj.Protected;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Protected on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			// CheckString raises a Lua error for an argument it cannot read as a string, before
			// Name is assigned.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Visibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			// The value must pass CheckObject against the WorksheetVisibilities type before the
			// cast unboxes it; a mismatched argument raises a Lua error and leaves Visibility
			// unchanged.
			org.in2bits.MyXls.WorksheetVisibilities arg0 = (org.in2bits.MyXls.WorksheetVisibilities)ToLua.CheckObject(L, 2, typeof(org.in2bits.MyXls.WorksheetVisibilities));
			obj.Visibility = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Visibility on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SheetType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			// SheetType is checked the same way, against the WorksheetTypes enum type.
			org.in2bits.MyXls.WorksheetTypes arg0 = (org.in2bits.MyXls.WorksheetTypes)ToLua.CheckObject(L, 2, typeof(org.in2bits.MyXls.WorksheetTypes));
			obj.SheetType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SheetType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Protected(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheet obj = (org.in2bits.MyXls.Worksheet)o;
			// Like the other setters, this runs no count check, so stack values past index 2 are
			// ignored.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Protected = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Protected on a nil value");
		}
	}
}
