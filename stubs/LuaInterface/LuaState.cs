// A stand-in for the tolua# runtime's LuaState: only the members that LuaBinder, the wraps in src/
// and the host call, over a KeraLua state with the standard libraries.
// A class table holds its functions, its property getters in ".get" and setters in ".set"; it is
// the metatable of its type's objects and its own, so a property read on the class table itself
// reaches the getter with a nil self.
using System;
using System.IO;
using System.Text;
using KeraLua;

namespace LuaInterface
{
	public class LuaState : IDisposable
	{
		internal const string BindThisKey = "LuaInterface.bindthis";
		const string WrapKey = "LuaInterface.wrap";
		const string IndexKey = "LuaInterface.index";
		const string NewIndexKey = "LuaInterface.newindex";
		const string PlainKey = "LuaInterface.plain";

		// Raises a failed C# function's message once the function has returned, so that no Lua error
		// crosses managed frames. Getters and ".geti" are tail calls, so the error names the
		// script's line.
		const string Helpers = @"
local marker = {}
local pack, unpack, error, rawget, getmetatable, setmetatable, type, tostring = table.pack, table.unpack, error, rawget, getmetatable, setmetatable, type, tostring
local function wrap(f)
	return function(...)
		local r = pack(f(...))
		if r[1] == marker then error(r[2], 2) end
		return unpack(r, 1, r.n)
	end
end
local function index(t, k)
	local class = getmetatable(t)
	if type(k) == 'number' then
		local geti = rawget(class, '.geti')
		if geti then return geti(t, k) end
		return nil
	end
	local v = rawget(class, k)
	if v ~= nil then return v end
	local get = rawget(class, '.get')[k]
	if get then return get(t) end
end
local function newindex(t, k, v)
	local class = getmetatable(t)
	local set = rawget(class, '.set')[k]
	if set then return set(t, v) end
	if rawget(class, '.get')[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
	error('field or property ' .. tostring(k) .. ' does not exist', 2)
end
local function bindthis(o, get)
	get = wrap(get)
	return setmetatable({}, { __index = function(_, k) return get(o, k) end })
end
return marker, wrap, index, newindex, bindthis";

		readonly Lua lua;

		public LuaState()
		{
			lua = new Lua();
			lua.Encoding = Encoding.UTF8;
			lua.GetGlobal("package");
			lua.PushString(LuaConst.luaDir + "/?.lua;" + LuaConst.toluaDir + "/?.lua");
			lua.SetField(-2, "path");
			lua.Pop(1);

			lua.LoadString(Helpers, "=LuaInterface");
			lua.Call(0, 5);
			lua.SetField((int)LuaRegistry.Index, BindThisKey);
			lua.SetField((int)LuaRegistry.Index, NewIndexKey);
			lua.SetField((int)LuaRegistry.Index, IndexKey);
			lua.SetField((int)LuaRegistry.Index, WrapKey);
			lua.SetField((int)LuaRegistry.Index, LuaDLL.ErrorKey);

			// The metatable of objects whose type has no class.
			lua.NewTable();
			PushWrapped(ToLua.op_ToString);
			lua.SetField(-2, "__tostring");
			LuaDLL.PushFunction(lua, Collect);
			lua.SetField(-2, "__gc");
			lua.SetField((int)LuaRegistry.Index, PlainKey);

			BeginModule(null);
			BeginModule("System");
			BeginModule("Collections");
			System_Collections_IEnumeratorWrap.Register(this);
			EndModule();
			EndModule();
			EndModule();
		}

		// Sets and reads a global; the host hands C# objects to a script this way.
		public object this[string name]
		{
			get
			{
				lua.GetGlobal(name);
				object o = ToLua.ToVarObject(lua.Handle, -1);
				lua.Pop(1);
				return o;
			}
			set
			{
				switch (value)
				{
					case string s:
						lua.PushString(s);
						break;
					case bool b:
						lua.PushBoolean(b);
						break;
					case double d:
						lua.PushNumber(d);
						break;
					default:
						ToLua.PushObject(lua.Handle, value);
						break;
				}
				lua.SetGlobal(name);
			}
		}

		// Nests the module tables; null is the global table.
		public void BeginModule(string name)
		{
			if (name == null)
			{
				lua.PushGlobalTable();
			}
			else
			{
				lua.GetSubTable(-1, name);
			}
		}

		public void EndModule()
		{
			lua.Pop(1);
		}

		public void BeginClass(Type t, Type baseType, string name)
		{
			lua.NewTable();
			lua.GetField(LuaRegistry.Index, IndexKey);
			lua.SetField(-2, "__index");
			lua.GetField(LuaRegistry.Index, NewIndexKey);
			lua.SetField(-2, "__newindex");
			LuaDLL.PushFunction(lua, Collect);
			lua.SetField(-2, "__gc");
			lua.NewTable();
			lua.SetField(-2, ".get");
			lua.NewTable();
			lua.SetField(-2, ".set");
			lua.PushCopy(-1);
			lua.SetField(-3, name ?? t.Name);
			lua.PushCopy(-1);
			lua.SetField((int)LuaRegistry.Index, t.FullName);
		}

		// Set last, as its __newindex would catch the registrations.
		public void EndClass()
		{
			lua.PushCopy(-1);
			lua.SetMetaTable(-2);
			lua.Pop(1);
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			PushWrapped(func);
			lua.SetField(-2, name);
		}

		// A null setter makes the property read-only.
		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			lua.GetField(-1, ".get");
			PushWrapped(get);
			lua.SetField(-2, name);
			lua.Pop(1);
			if (set != null)
			{
				lua.GetField(-1, ".set");
				PushWrapped(set);
				lua.SetField(-2, name);
				lua.Pop(1);
			}
		}

		public void DoString(string chunk)
		{
			Run(lua.LoadString(chunk));
		}

		// The name is looked up in LuaConst.luaDir, then in LuaConst.toluaDir.
		public void DoFile(string fileName)
		{
			string path = Path.Combine(LuaConst.luaDir, fileName);
			Run(lua.LoadFile(File.Exists(path) ? path : Path.Combine(LuaConst.toluaDir, fileName)));
		}

		public void Dispose()
		{
			lua.Dispose();
		}

		void Run(LuaStatus loaded)
		{
			if (loaded != LuaStatus.OK || lua.PCall(0, 0, 0) != LuaStatus.OK)
			{
				string message = lua.ToString(-1, false);
				lua.Pop(1);
				throw new LuaException(message);
			}
		}

		void PushWrapped(LuaCSFunction func)
		{
			lua.GetField(LuaRegistry.Index, WrapKey);
			LuaDLL.PushFunction(lua, func);
			lua.Call(1, 1);
		}

		// Pushes the class table of the type, its nearest base type or interface, else the plain
		// metatable.
		internal static void PushMetatable(Lua lua, Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				if (PushClass(lua, t))
				{
					return;
				}
			}
			foreach (Type t in type.GetInterfaces())
			{
				if (PushClass(lua, t))
				{
					return;
				}
			}
			lua.GetField(LuaRegistry.Index, PlainKey);
		}

		static bool PushClass(Lua lua, Type t)
		{
			if (lua.GetField(LuaRegistry.Index, t.FullName) == LuaType.Table)
			{
				return true;
			}
			lua.Pop(1);
			return false;
		}

		// __gc: frees the handle that a userdata holds. Class tables, being their own metatables,
		// come here too.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Collect(IntPtr L)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(1) == LuaType.UserData)
			{
				ToLua.HandleAt(lua, 1).Free();
			}
			return 0;
		}
	}
}
