/*
 * Static settings for Lua folders, a debugger library path and two on/off switches.
 */
using UnityEngine;

/// <summary>
/// Field initializers run once, in order, so luaResDir takes osDir as "Win", and changing osDir
/// later leaves luaResDir as it was.
/// </summary>
public static class LuaConst
{
    //lua逻辑代码目录
    public static string luaDir = Application.dataPath + "/galroTo/Lua";
    //tolua#目录
    public static string toluaDir = Application.dataPath + "/galroTo/ToLua/Lua";

    //平台名称
    public static string osDir = "Win";
    //手机运行时lua目录,可以热更新
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);
    //zerobrane目录
    public static string zbsDir = "D:/ZeroBraneStudio/lualibs/mobdebug";
    //可以临时开关luasocket
    public static bool openLuaSocket = true;
    //可以临时开关调试
    public static bool openLuaDebugger = false;
}
