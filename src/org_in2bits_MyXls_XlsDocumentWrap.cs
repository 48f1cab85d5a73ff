/// <summary>
/// Exposes MyXls XlsDocument to Lua through tolua. It offers a New constructor with four overloads,
/// Send, Save and NewXF methods, and eight properties. Overloaded calls are chosen first by the Lua
/// argument count and then by runtime type tests in a fixed order. The first matching branch wins,
/// and if no branch matches, a Lua error is raised. Property callbacks take the document from slot
/// 1 and, for setters, the new value from slot 2. Every callback catches .NET exceptions and
/// returns them to Lua as errors.
/// </summary>
public class org_in2bits_MyXls_XlsDocumentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The class is declared with System.Object as its base, and all entries up to EndClass
		// attach to it.
		L.BeginClass(typeof(org.in2bits.MyXls.XlsDocument), typeof(System.Object), null);
		L.RegFunction("Send", Send);
		L.RegFunction("Save", Save);
		L.RegFunction("NewXF", NewXF);
		// Lua builds documents with XlsDocument.New(...), which routes to the constructor
		// dispatcher below.
		L.RegFunction("New", _Createorg_in2bits_MyXls_XlsDocument);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("FileName", get_FileName, set_FileName);
		// A null setter makes the var read-only from Lua; only FileName and
		// ForceStandardOle2Stream take assignments.
		L.RegVar("OLEDoc", get_OLEDoc, null);
		L.RegVar("Workbook", get_Workbook, null);
		L.RegVar("Bytes", get_Bytes, null);
		L.RegVar("SummaryInformation", get_SummaryInformation, null);
		L.RegVar("DocumentSummaryInformation", get_DocumentSummaryInformation, null);
		L.RegVar("IsLittleEndian", get_IsLittleEndian, null);
		L.RegVar("ForceStandardOle2Stream", get_ForceStandardOle2Stream, set_ForceStandardOle2Stream);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createorg_in2bits_MyXls_XlsDocument(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				org.in2bits.MyXls.XlsDocument obj = new org.in2bits.MyXls.XlsDocument();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Data.DataSet>(L, 1))
			{
				// ToObject does no check of its own here because CheckTypes has already accepted
				// slot 1 as a DataSet.
				System.Data.DataSet arg0 = (System.Data.DataSet)LuaInterface.ToLua.ToObject(L, 1);
				org.in2bits.MyXls.XlsDocument obj = new org.in2bits.MyXls.XlsDocument(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.IO.Stream>(L, 1))
			{
				System.IO.Stream arg0 = (System.IO.Stream)LuaInterface.ToLua.ToObject(L, 1);
				org.in2bits.MyXls.XlsDocument obj = new org.in2bits.MyXls.XlsDocument(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 1))
			{
				System.String arg0 = LuaInterface.ToLua.ToString(L, 1);
				org.in2bits.MyXls.XlsDocument obj = new org.in2bits.MyXls.XlsDocument(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			// For example, New(1, 2) has a count of 2, matches no branch and ends here.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: org.in2bits.MyXls.XlsDocument.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Send(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				obj.Send();
				return 0;
			}
			else if (count == 2)
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				// This branch has no type test before it, so a wrong slot 2 is rejected by
				// CheckObject rather than by this dispatcher, and it surfaces as a Lua error.
				org.in2bits.MyXls.XlsDocument.SendMethods arg0 = (org.in2bits.MyXls.XlsDocument.SendMethods)LuaInterface.ToLua.CheckObject(L, 2, typeof(org.in2bits.MyXls.XlsDocument.SendMethods));
				obj.Send(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: org.in2bits.MyXls.XlsDocument.Send");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Save(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				obj.Save();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.IO.Stream>(L, 2))
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				System.IO.Stream arg0 = (System.IO.Stream)LuaInterface.ToLua.ToObject(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.String>(L, 2))
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Boolean>(L, 2))
			{
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				// lua_toboolean reads a value the test above has already accepted as a boolean.
				System.Boolean arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// The three-argument branch checks types through CheckString and luaL_checkboolean
				// instead of a prior test, so bad values raise an error here instead of falling
				// through to the generic message.
				org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.Save(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: org.in2bits.MyXls.XlsDocument.Save");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NewXF(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)LuaInterface.ToLua.CheckObject<org.in2bits.MyXls.XlsDocument>(L, 1);
			org.in2bits.MyXls.XF o = obj.NewXF();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FileName(System.IntPtr L)
	{
		// o is declared before try so the catch can pass it to toluaL_exception along with the
		// nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A nil self casts to null, and the property read then throws, which lands in the
			// catch.
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			System.String ret = obj.FileName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OLEDoc(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			org.in2bits.MyOle2.Ole2Document ret = obj.OLEDoc;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OLEDoc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Workbook(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			org.in2bits.MyXls.Workbook ret = obj.Workbook;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Workbook on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bytes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			// The Bytes object itself is pushed, not a Lua string.
			org.in2bits.MyXls.ByteUtil.Bytes ret = obj.Bytes;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Bytes on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SummaryInformation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			org.in2bits.MyOle2.Metadata.SummaryInformationSection ret = obj.SummaryInformation;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SummaryInformation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DocumentSummaryInformation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			org.in2bits.MyOle2.Metadata.DocumentSummaryInformationSection ret = obj.DocumentSummaryInformation;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DocumentSummaryInformation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLittleEndian(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			System.Boolean ret = obj.IsLittleEndian;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLittleEndian on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForceStandardOle2Stream(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			System.Boolean ret = obj.ForceStandardOle2Stream;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceStandardOle2Stream on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_FileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			// CheckString validates slot 2 before the property is touched.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.FileName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ForceStandardOle2Stream(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			org.in2bits.MyXls.XlsDocument obj = (org.in2bits.MyXls.XlsDocument)o;
			// luaL_checkboolean validates slot 2 before the assignment runs.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ForceStandardOle2Stream = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ForceStandardOle2Stream on a nil value");
		}
	}

}
