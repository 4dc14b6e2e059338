/*
 * Static wrappers around KryptonMessageBox that fix each dialog's caption, buttons and icon, so
 * callers pass only the message text. Only Question returns the user's choice, OK or Cancel; the
 * others show a single OK button.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SylaBex.AttendanceClassAccess
{
    public class MessageDialog
    {
        #region"弹出提示框"
        /// <summary>
        /// 弹出消息提示框
        /// </summary>
        /// <param name="val">信息</param>
        public static void Info(string val)
        {            
            // MessageBoxIcon.Asterisk has the same value as Information, so this shows the
            // information icon.
            KryptonMessageBox.Show(val, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 弹出警告提示框
        /// </summary>
        /// <param name="val">信息</param>
        public static void Warn(string val)
        {
            // MessageBoxIcon.Exclamation has the same value as Warning.
            KryptonMessageBox.Show(val, "警告信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 弹出确认提示框
        /// </summary>
        /// <param name="val">信息</param>
        public static DialogResult Question(string val)
        {
            return KryptonMessageBox.Show(val, "确认信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        /// <summary>
        /// 弹出错误提示框
        /// </summary>
        /// <param name="val">信息</param>
        public static void Error(string val)
        {
            KryptonMessageBox.Show(val, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 弹出错误提示框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="val">信息</param>
        public static void Error(string title, string val)
        {
            // The title goes in brackets after the fixed caption, so a title of Save gives
            // 错误信息[Save].
            KryptonMessageBox.Show(val, "错误信息[" + title + "]", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
