using System;
using System.Diagnostics;
using System.Linq;

namespace TostOtomatv1
{
    /// <summary>
    /// The on-screen keyboard: Windows' osk.exe, Debian's onboard elsewhere.
    /// </summary>
    public static class OnScreenKeyboard
    {
        private static string ProgramName
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT ? "osk" : "onboard"; }
        }

        private static Process[] Running()
        {
            return Process.GetProcessesByName(ProgramName);
        }

        public static void Show()
        {
            if (Running().Length == 0)
            {
                Process.Start(ProgramName);
            }
        }

        public static void ToggleVisibility()
        {
            Process[] running = Running();
            if (running.Length == 0)
            {
                Process.Start(ProgramName);
                return;
            }
            foreach (Process p in running)
            {
                p.Kill();
            }
        }
    }
}
