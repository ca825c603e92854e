/*
 * Wraps native window calls and finds the current process's top-level window. GetMainHandle
 * returns the process's main window handle when it is valid. Otherwise it enumerates all windows
 * with EnumWindowsProc, which records the first parentless window owned by this process in s_Procs
 * and stops the enumeration.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

public static class Win32API 
{	
	/// <summary>
	/// Standard ShowWindow command values for hiding and showing a window.
	/// </summary>
	public const int SW_HIDE = 0;
	public const int SW_SHOW = 5;

	[DllImport("QpU3DSupport", EntryPoint = "SetIcon", CharSet = CharSet.Auto)]
	public static extern void SetIcon(IntPtr hWnd, string FileName);

	[DllImport("QpU3DSupport", EntryPoint = "Snapshot", CharSet = CharSet.Auto)]
	public static extern void Snapshot();

	[DllImport("user32.dll")]
	public static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
	
	[DllImport("user32.dll", CharSet = CharSet.Auto)]
	public static extern bool SetWindowText(IntPtr hWnd, string text);
	
	public delegate bool WNDENUMPROC(IntPtr hWnd, uint lParam);
	
	[DllImport("User32.dll", SetLastError = true)]
	public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, uint lParam);
	
	[DllImport("User32.dll", SetLastError=true)]
	public static extern IntPtr GetParent(IntPtr hWnd);
	
	[DllImport("User32.dll")]
	public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);
	
	[DllImport("User32.dll")]
	public static extern bool IsWindow(IntPtr hWnd);
	
	[DllImport("Kernel32.dll")]
	public static extern void SetLastError(uint dwErrCode);
	
	private static Dictionary<uint, IntPtr> s_Procs = new Dictionary<uint, IntPtr>();
	
	public static IntPtr GetMainHandle()
	{
		System.Diagnostics.Process tProc = System.Diagnostics.Process.GetCurrentProcess();
		if(IsWindow(tProc.MainWindowHandle)) {
			return tProc.MainWindowHandle;
		}
		
		uint pid = (uint)tProc.Id;
		// Cleared so that a handle from an earlier call is not reused.
		s_Procs.Clear();
		IntPtr ptr = IntPtr.Zero;
		bool ret = EnumWindows(new WNDENUMPROC(EnumWindowsProc), pid);
		// EnumWindows returns false both when it fails and when the callback stops it. The
		// callback clears the last error before stopping, so false with error 0 means a window was
		// found and stored.
		if (ret==false && Marshal.GetLastWin32Error()==0) 
		{
			ptr = s_Procs[pid];
			if(IsWindow(ptr)) 
				return ptr;
			ptr = IntPtr.Zero;
		}
		return ptr;
	}

	private static bool EnumWindowsProc(IntPtr hWnd, uint lParam)
	{
		uint pid = 0;
		if (GetParent(hWnd) == IntPtr.Zero)
		{
			GetWindowThreadProcessId(hWnd, ref pid);
			if (pid == lParam)
			{	
				s_Procs[pid] = hWnd;
				SetLastError(0);
				return false;
			}
		}
		return true;
	}
}
