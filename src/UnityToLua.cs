using UnityEngine;
using System;
using System.Collections;
using LuaInterface;

/// <summary>
/// The frame's door to the game's Lua scripts, and the main-thread pump of the Hall's link.
/// </summary>
public class UnityToLua : MonoBehaviour
{
    private static LuaState lua = null;

    /// <summary>
    /// Runs the game's entry script from LuaConst.luaDir, then creates the receiver that game
    /// data waits for.
    /// </summary>
    public bool InitLua()
    {
        LuaState state = new LuaState();
        state.AddSearchPath(LuaConst.luaDir);
        state.Start();
        state.DoFile("Main.lua");
        lua = state;
        ProtoBuffer.LuaGetData = new ProtoBuffer();
        return true;
    }

    void Update()
    {
        // Server frames are handled here, on the main thread, in arrival order.
        ClientConnect.Instance.Dispatch();
    }

    /// <summary>
    /// Calls a global Lua function; one the scripts don't define is logged and skipped.
    /// </summary>
    public static void CallLua(string function, params object[] args)
    {
        if (lua == null)
        {
            return;
        }
        LuaFunction func = lua.GetFunction(function);
        if (func == null)
        {
            LogManager.LogFile.WriteLogFile(LogType.Warning, "Lua函数不存在: " + function);
            return;
        }
        try
        {
            func.Call(args);
        }
        catch (Exception e)
        {
            LogManager.LogFile.WriteLogFile(LogType.Error, e.ToString());
        }
    }

    /// <summary>
    /// Instantiates the GameObject asset of that name from the loaded bundles under the object at
    /// parentPath.
    /// </summary>
    public static GameObject CreatResouce(string name, string parentPath, Vector3 position, Vector3 scale, Vector3 rotation)
    {
        foreach (AssetBundle bundle in AssetsBundleControl.AssetsDic.Values)
        {
            GameObject asset = bundle == null ? null : bundle.LoadAsset<GameObject>(name);
            if (asset == null)
            {
                continue;
            }
            Transform parent = GameObject.Find(parentPath).transform;
            GameObject obj = Instantiate(asset);
            obj.transform.SetParent(parent, false);
            RectTransform rt = obj.GetComponent<RectTransform>();
            rt.anchoredPosition3D = position;
            rt.localScale = scale;
            rt.localEulerAngles = rotation;
            return obj;
        }
        return null;
    }

    /// <summary>
    /// 游戏目录: the Hall's U3DGames folder of this game, ending in '/'.
    /// </summary>
    public static string GetU3DGamesFileShortpath()
    {
        return FileReader.m_HallPath + "/U3DGames/" + int.Parse(CanvasCode.gameId) + "/";
    }

    public static void ConnectServer(string ip, int port)
    {
        ClientConnect.Instance.Connect(ip, port);
    }
}
