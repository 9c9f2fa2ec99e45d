using System;
using System.Diagnostics;

namespace TostOtomatv1
{
    /// <summary>
    /// The on-screen keyboard: Windows' osk.exe, Debian's onboard elsewhere. The keyboard is the
    /// process this class started (onboard runs as python3, so it can't be found by name).
    /// </summary>
    public static class OnScreenKeyboard
    {
        private static Process keyboard;

        private static string ProgramName
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT ? "osk" : "onboard"; }
        }

        private static bool Showing()
        {
            return keyboard != null && !keyboard.HasExited;
        }

        public static void Show()
        {
            if (!Showing())
            {
                keyboard = Process.Start(ProgramName);
            }
        }

        public static void ToggleVisibility()
        {
            if (!Showing())
            {
                keyboard = Process.Start(ProgramName);
                return;
            }
            keyboard.Kill();
            keyboard = null;
        }
    }
}
