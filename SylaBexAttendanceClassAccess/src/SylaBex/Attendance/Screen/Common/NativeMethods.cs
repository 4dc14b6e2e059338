/*
 * Declares user32 interop for posting a named, registered window message, plus the broadcast
 * window handle constant.
 */
using System;
using System.Runtime.InteropServices;

namespace SylaBex.Attendance.Screen.Common
{
    class NativeMethods
    {
        public const int  HWND_BROADCAST =  0xFFFF;
        /// <summary>
        /// RegisterWindowMessage gives the same id for the same string in every process, so
        /// separate processes can agree on this message.
        /// </summary>
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);
    }
}
