// The host's part: it stands in for what the Unity engine does for the frame when the Hall starts
// it as `<frame> <game number> <room> <port>` in the Hall's folder. It builds the scene that the
// scripts look up, runs the player loop until Application.Quit, then prints each active Text.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static int Main(string[] args)
    {
        // Code-page encodings such as GB2312, which IniAccessor reads with, are not available on
        // .NET Core until this provider is registered.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.dataPath = Directory.GetCurrentDirectory().Replace('\\', '/') + "/Frame_Data";
        BuildScene();
        GameObject loader = new GameObject("AssetsBundleControl");
        // The UnityToLua on this object is the component whose Update calls
        // ClientConnect.Dispatch.
        loader.AddComponent<AssetsBundleControl>().UTL = loader.AddComponent<UnityToLua>();

        Stopwatch clock = Stopwatch.StartNew();
        double last = 0;
        while (!Application.quitRequested)
        {
            double now = clock.Elapsed.TotalSeconds;
            // Both clocks get the seconds since the previous step, sleep included: about 0.036 for
            // a 3 ms step; the first step measures from the stopwatch's start.
            Time.deltaTime = Time.unscaledDeltaTime = (float)(now - last);
            last = now;
            PlayerLoop.Step();
            // The sleep holds the loop to at most about 30 steps a second.
            Thread.Sleep(33);
        }

        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            // Each line is the object's path from its root, e.g. "Canvas/Chart/Viewport/Content: "
            // followed by its text.
            Console.WriteLine("{0}: {1}", PathOf(text.transform), text.text);
        }
        return 0;
    }

    /// <summary>
    /// The scene of the frame, in the order that Unity's script order would start it: the canvas
    /// (CanvasCode) first.
    /// </summary>
    public static void BuildScene()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<CanvasCode>();
        // The innermost call runs first, giving Canvas/Chart/Viewport/Content with the Text on
        // Content.
        Make("Content", Make("Viewport", Make("Chart", canvas))).AddComponent<Text>();
        GameObject drop = Make("Dropdown-ltshuru", canvas);
        Dropdown dropdown = drop.AddComponent<Dropdown>();
        dropdown.captionText = Make("Label", drop).AddComponent<Text>();
        DropDown_Code dropCode = drop.AddComponent<DropDown_Code>();
        dropCode.dropdown = dropdown;
        // The listener ignores the index it is given and passes the Dropdown itself to
        // DropDown_Code.
        dropdown.onValueChanged.AddListener(value => dropCode.OnValueChanged(dropdown));

        GameObject liebiao = Make("liebiaobj", Make("RightPanel", Make("FramePanel", null)));
        GameObject tooltip = Make("userinfo", liebiao);
        Make("info", tooltip).AddComponent<Text>();
        // One tooltip, hidden at start, is shared by all four list items through objUserinfo.
        tooltip.SetActive(false);
        GameObject listObj = Make("PlayerList", liebiao);
        PlayerList list = listObj.AddComponent<PlayerList>();
        // Four slots, item0 to item3, each with an Image, a PlayerListItem and a "playername" Text
        // child.
        list.item = new GameObject[4];
        for (int i = 0; i < list.item.Length; i++)
        {
            GameObject slot = Make("item" + i, listObj);
            slot.AddComponent<Image>();
            slot.AddComponent<PlayerListItem>().objUserinfo = tooltip;
            Make("playername", slot).AddComponent<Text>();
            list.item[i] = slot;
        }

        GameObject panel = new GameObject("UserInfoPanel");
        panel.AddComponent<UserInfoPanel>();
        Make("touxiang", panel).AddComponent<Image>();
        foreach (string name in new[] { "nicheng", "id", "jifen", "yxjibie" })
        {
            Make(name, panel).AddComponent<Text>();
        }

        // A second root, UIS/Canvas, with a CanvasScaler and the empty objects "images" and
        // "Bullets" under its Panel.
        GameObject uisCanvas = Make("Canvas", Make("UIS", null));
        uisCanvas.AddComponent<CanvasScaler>();
        GameObject centerPanel = Make("Panel", uisCanvas);
        Make("images", Make("panel_centerfront", centerPanel));
        Make("Bullets", centerPanel);
    }

    private static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            // false keeps the child's local position, rotation and scale as they are instead of
            // preserving its world placement.
            go.transform.SetParent(parent.transform, false);
        }
        return go;
    }

    private static string PathOf(Transform t)
    {
        // Recurses to the root first, so names join root to leaf, e.g.
        // FramePanel/RightPanel/liebiaobj/userinfo.
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }
}
