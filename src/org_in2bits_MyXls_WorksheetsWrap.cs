/// <summary>
/// Exposes the MyXls Worksheets collection to Lua through tolua. Register declares the class with
/// its methods, a read-only Count and an indexer property. Each callback reads its arguments from
/// the Lua stack, calls the matching .NET member, pushes any result and returns how many values it
/// pushed. Every callback catches .NET exceptions and hands them to toluaL_exception, which reports
/// them to Lua as errors.
/// </summary>
public class org_in2bits_MyXls_WorksheetsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every registration below sits between BeginClass and EndClass, which open and close the
		// class being described.
		L.BeginClass(typeof(org.in2bits.MyXls.Worksheets), typeof(System.Object), null);
		L.RegFunction("Add", Add);
		// ".geti" sends Lua integer indexing to get_Item, so sheets[i] and sheets:get_Item("name")
		// reach the same two indexer overloads.
		L.RegFunction(".geti", get_Item);
		L.RegFunction("get_Item", get_Item);
		L.RegFunction("GetIndex", GetIndex);
		L.RegFunction("GetEnumerator", GetEnumerator);
		// The setter is null, so "this" is read-only from Lua. Reading it gives back an indexer
		// bound to this collection.
		L.RegVar("this", _this, null);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			int argc = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test comes first, so a key that passes both checks goes to the name
			// overload.
			if (argc == 2 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 2))
			{
				org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				org.in2bits.MyXls.Worksheet o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (argc == 2 && LuaInterface.TypeChecker.CheckTypes<System.Int32>(L, 2))
			{
				org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
				// The double from Lua is cast to int, which truncates, so a key of 2.7 selects
				// index 2.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				org.in2bits.MyXls.Worksheet o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			// Any other argument count or key type raises a Lua error instead of returning nil.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to operator method: org.in2bits.MyXls.Worksheets.this");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _this(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, null);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the collection and the name of the new sheet.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			org.in2bits.MyXls.Worksheet o = obj.Add(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			int argc = LuaInterface.LuaDLL.lua_gettop(L);

			if (argc == 2 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 2))
			{
				org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				org.in2bits.MyXls.Worksheet o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (argc == 2 && LuaInterface.TypeChecker.CheckTypes<System.Int32>(L, 2))
			{
				org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				org.in2bits.MyXls.Worksheet o = obj[arg0];
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: org.in2bits.MyXls.Worksheets.get_Item");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = obj.GetIndex(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnumerator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.Worksheets>(L, 1);
			// The .NET enumerator itself is pushed, not a Lua table of sheets.
			System.Collections.Generic.IEnumerator<org.in2bits.MyXls.Worksheet> o = obj.GetEnumerator();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		// o is declared outside try so the catch can pass it with the nil-index message. A nil
		// self makes obj null, so reading obj.Count throws, and a wrong type fails at the cast.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.Worksheets obj = (org.in2bits.MyXls.Worksheets)o;
			System.Int32 ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}

}
