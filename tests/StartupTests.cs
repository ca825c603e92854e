/*
 * Runs the game loader and the pad input mapping against the scene that Setup built. LoadGame
 * drives the loader by hand with one Update message and thirty PlayerLoop steps. The test then
 * reads the window title back through User32 and checks the canvas resolution, a hidden panel and
 * the game's files under the Hall folder, before putting the scene back. The input test starts
 * from no saved mapping, checks the defaults and the button edge states, then saves changes and
 * reads them back through a second Init.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FENVEVEX;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests
{
    [DllImport("User32.dll")]
    private static extern int GetWindowText(IntPtr hWnd, byte[] text, int max);

    private static string WindowTitle()
    {
        byte[] buf = new byte[256];
        // Only the n bytes that the call reports as copied are decoded, so the zeros left in the
        // buffer are not part of the title.
        int n = GetWindowText(CanvasCode.g_Handle, buf, buf.Length);
        return Encoding.UTF8.GetString(buf, 0, n);
    }

    /// <summary>
    /// The loader's first Update with the game number and port that Start would have set (Start
    /// itself reads the test host's command line, so the component is disabled before it runs;
    /// its coroutine runs on).
    /// </summary>
    private static void LoadGame(string gameId)
    {
        CanvasCode.gameId = gameId;
        // Both are static fields, set here in place of the values Start would have read.
        CanvasCode.port = 0;
        AssetsBundleControl.ReLoadAssets = true;
        GameObject loader = new GameObject("AssetsBundleControl");
        AssetsBundleControl control = loader.AddComponent<AssetsBundleControl>();
        control.UTL = loader.AddComponent<UnityToLua>();
        control.enabled = false;
        loader.SendMessage("Update", null);
        // Thirty frames give the coroutine started by Update time to finish before the checks run.
        for (int i = 0; i < 30; i++)
        {
            PlayerLoop.Step();
        }
        // Destroying the loader keeps it from running on in later tests that share the scene.
        UnityEngine.Object.Destroy(loader);
    }

    [Fact]
    public void FirstUpdateLoadsTheGameAndAppliesItsConfig()
    {
        CanvasScaler scaler = GameObject.Find("UIS/Canvas").GetComponent<CanvasScaler>();
        GameObject images = GameObject.Find("UIS/Canvas/Panel/panel_centerfront/images");
        Vector2 before = scaler.referenceResolution;

        LoadGame("7");
        Assert.Equal("测试游戏", WindowTitle());
        // These values come from the config of game 7 that the loader applies.
        Assert.Equal(new Vector2(1136, 640), scaler.referenceResolution);
        Assert.False(images.activeSelf);
        Assert.True(File.Exists(Setup.HallPath + "/U3DGames/7/Lua/Main.lua"));
        Assert.True(File.Exists(Setup.HallPath + "/U3DGames/7/MessageTag.txt"));
        Assert.NotNull(ProtoBuffer.LuaGetData);

        // The panel and the resolution belong to the shared scene, so they are restored for the
        // tests that follow.
        images.SetActive(true);
        scaler.referenceResolution = before;
    }

    [Fact]
    public void PadMappingDefaultsFollowInputAndChangesAreSaved()
    {
        string saved = MethodLibrary.ApplicationPath() + "/InputData/";
        // Deleting the saved mapping makes Init fall back to its defaults.
        if (Directory.Exists(saved))
        {
            Directory.Delete(saved, true);
        }
        InputManager.Init();
        Assert.Equal("JoystickButton9", InputManager.InputM.JSA.AxisDic[JoyStickAxis.SELECT]);
        // The default mapping holds 16 entries.
        Assert.Equal(16, InputManager.InputM.JSA.AxisDic.Count);
        Input.SetKey(KeyCode.JoystickButton0, true);
        Assert.True(InputManager.InputM.GetButton(JoyStickAxis.A));
        // GetButtonDown is true in the frame the key goes down, and after one Step it is false
        // while the key is still held.
        Assert.True(InputManager.InputM.GetButtonDown(JoyStickAxis.A));
        PlayerLoop.Step();
        Assert.False(InputManager.InputM.GetButtonDown(JoyStickAxis.A));
        Input.SetKey(KeyCode.JoystickButton0, false);
        Assert.True(InputManager.InputM.GetButtonUp(JoyStickAxis.A));

        InputManager.InputM.SetButtonKeycode(JoyStickAxis.A, KeyCode.Space.ToString());
        InputManager.InputM.SetButtonKeycode("NoSuchButton", KeyCode.Space.ToString());
        InputManager.InputM.SetHLInvert(-1);
        InputManager.InputM.Save();
        // A second Init reads the mapping that Save wrote, which shows that the changes were
        // persisted.
        InputManager.Init();

        Assert.Equal("Space", InputManager.InputM.JSA.AxisDic[JoyStickAxis.A]);
        Assert.False(InputManager.InputM.JSA.AxisDic.ContainsKey("NoSuchButton"));
        Input.SetAxis(JoyStickAxis.H_L, 0.5f);
        // SetHLInvert(-1) flips the left horizontal axis, so an input of 0.5 reads as -0.5.
        Assert.Equal(-0.5f, InputManager.InputM.GetHorizontalL());
        Input.SetAxis(JoyStickAxis.H_L, 0);
    }
}
