// Part of the tolua# runtime stand-in: the base type that tolua# registers itself, so that a script
// can drive an enumerator with MoveNext and Current.
using System;
using System.Collections;

namespace LuaInterface
{
	public static class System_Collections_IEnumeratorWrap
	{
		public static void Register(LuaState L)
		{
			L.BeginClass(typeof(IEnumerator), typeof(object), null);
			L.RegFunction("MoveNext", MoveNext);
			L.RegVar("Current", get_Current, null);
			L.EndClass();
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MoveNext(IntPtr L)
		{
			try
			{
				ToLua.CheckArgsCount(L, 1);
				IEnumerator obj = (IEnumerator)ToLua.CheckObject<IEnumerator>(L, 1);
				LuaDLL.lua_pushboolean(L, obj.MoveNext());
				return 1;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Current(IntPtr L)
		{
			object o = null;

			try
			{
				o = ToLua.ToObject(L, 1);
				IEnumerator obj = (IEnumerator)o;
				ToLua.PushObject(L, obj.Current);
				return 1;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e, o, "attempt to index Current on a nil value");
			}
		}
	}
}
