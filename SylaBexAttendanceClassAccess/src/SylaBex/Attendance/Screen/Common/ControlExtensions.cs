/*
 * Runs an action on the thread that owns the control: it goes through a blocking Control.Invoke
 * from other threads, or runs directly on that thread.
 */
using System;
using System.Windows.Forms;

namespace SylaBex.Attendance.Screen.Common
{
    public static class ControlExtensions
    {
        /// <summary>
        /// 在控件所属的线程上执行操作
        /// </summary>
        public static void InvokeRequire(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
