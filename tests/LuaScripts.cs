using LuaInterface;

// Opens a LuaState and binds the wraps, as the host does.
static class LuaScripts
{
	public static LuaState Open()
	{
		LuaState lua = new LuaState();
		LuaBinder.Bind(lua);
		return lua;
	}
}
