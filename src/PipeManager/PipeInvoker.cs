/*
 * Declares P/Invoke bindings to three exported functions of Scrollboard.dll, using the ANSI
 * charset. Each function is passed a native window handle and returns an int.
 */
using UnityEngine;
using System.Runtime.InteropServices;


namespace PipeManager
{
    /// <summary>
    /// 管道调用
    /// </summary>
    class PipeInvoker
    {
        //显示跑分板 
        [DllImport("Scrollboard.dll", CharSet= CharSet.Ansi)]
        public static extern int ShowBoard(System.IntPtr Wnd);

        [DllImport("Scrollboard.dll", CharSet = CharSet.Ansi)]
        public static extern int ShowBoardTest(System.IntPtr Wnd);
		
		[DllImport("Scrollboard.dll", CharSet = CharSet.Ansi)]
        public static extern int ShowBoardWnd(System.IntPtr Wnd);
    }
}
