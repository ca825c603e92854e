/*
 * Checks that frames 23 and 25 hide and show the window whose handle CanvasCode holds, reading its
 * visibility back through User32's IsWindowVisible.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public class WindowTests
{
    [DllImport("User32.dll")]
    private static extern bool IsWindowVisible(IntPtr hWnd);

    [Fact]
    public void BossFramesHideAndShowTheWindowThatStartFound()
    {
        // CanvasCode.Start took the handle from Win32API.GetMainHandle.
        Assert.True(Win32API.IsWindow(CanvasCode.g_Handle));

        ParseRecv.OnRecv(23, new byte[0]);
        Assert.False(IsWindowVisible(CanvasCode.g_Handle));
        ParseRecv.OnRecv(25, new byte[0]);
        Assert.True(IsWindowVisible(CanvasCode.g_Handle));
    }
}
