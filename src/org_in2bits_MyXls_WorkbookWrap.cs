/*
 * Binds the Workbook type to Lua, so scripts can read its Worksheets, Fonts, Formats and Styles
 * collections and read or write three boolean flags. Register gives each field a getter, and a
 * setter only for the flags; the four collection fields get null and cannot be assigned from Lua.
 * Every accessor takes the Workbook from stack index 1, casts it and touches one property. Getters
 * push one value and return 1, while setters read a boolean from index 2 and return 0. Errors,
 * including a nil or wrong-typed receiver, are caught and raised into Lua.
 */
using System;
using LuaInterface;

public class org_in2bits_MyXls_WorkbookWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(org.in2bits.MyXls.Workbook), typeof(System.Object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Worksheets", get_Worksheets, null);
		L.RegVar("Fonts", get_Fonts, null);
		L.RegVar("Formats", get_Formats, null);
		L.RegVar("Styles", get_Styles, null);
		L.RegVar("ProtectContents", get_ProtectContents, set_ProtectContents);
		L.RegVar("ProtectWindowSettings", get_ProtectWindowSettings, set_ProtectWindowSettings);
		L.RegVar("ShareStrings", get_ShareStrings, set_ShareStrings);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Worksheets(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver, together with the
		// nil-index message, to toluaL_exception.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver leaves obj null, so reading the property throws
			// NullReferenceException and the catch reports it; a receiver of another type fails
			// the cast instead.
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			org.in2bits.MyXls.Worksheets ret = obj.Worksheets;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Worksheets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fonts(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			// Like the other collection getters, this pushes one object and returns 1 as the
			// result count.
			org.in2bits.MyXls.Fonts ret = obj.Fonts;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Fonts on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Formats(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			org.in2bits.MyXls.Formats ret = obj.Formats;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Formats on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Styles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			org.in2bits.MyXls.Styles ret = obj.Styles;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Styles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProtectContents(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			bool ret = obj.ProtectContents;
			// The flag is pushed as a native Lua boolean rather than as a wrapped object.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProtectContents on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProtectWindowSettings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			bool ret = obj.ProtectWindowSettings;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProtectWindowSettings on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShareStrings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			bool ret = obj.ShareStrings;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShareStrings on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProtectContents(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters take the receiver at index 1 and the assigned value at index 2; no argument
			// count is checked, so extra stack values are ignored.
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			// luaL_checkboolean raises a Lua error when argument 2 is not a boolean, and that
			// happens before the property is assigned.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ProtectContents = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// The setter passes the same nil-index message as the matching getter.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProtectContents on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProtectWindowSettings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			// As with ProtectContents, a non-boolean value stops here and leaves the flag
			// unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ProtectWindowSettings = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProtectWindowSettings on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShareStrings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Workbook obj = (org.in2bits.MyXls.Workbook)o;
			// Same pattern: read the boolean, assign the property, return 0 because nothing is
			// pushed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ShareStrings = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShareStrings on a nil value");
		}
	}
}
