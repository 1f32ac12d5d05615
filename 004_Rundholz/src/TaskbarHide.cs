using System;
using System.Runtime.InteropServices;

namespace TaskbarHide
{
    /// <summary>
    /// Hides the Windows taskbar (user32); other systems have none.
    /// </summary>
    public static class Taskbar
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public static void Hide()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            IntPtr h = FindWindow("Shell_TrayWnd", "");
            if (h != IntPtr.Zero) ShowWindow(h, 0);
        }
    }
}
