/*
 * A form base that covers the whole form with one ProgressTip while work runs. SetProgressOn
 * creates the tip once and docks it on top, and SetProgressOff removes it but keeps it for reuse.
 */
using System;
using System.Windows.Forms;
using SylaBex.AttendanceClassAccess.Forms;
using SylaBex.CustomControl;

namespace SylaBex.AttendanceClassAccess.View
{
    /// <summary>
    /// 窗体基类：异步操作期间用 ProgressTip 遮盖窗体
    /// </summary>
    public class BaseView : BaseForm
    {
        private ProgressTip progressTip;

        public void SetProgressOn()
        {
            if (progressTip == null)
            {
                progressTip = new ProgressTip();
                progressTip.Dock = DockStyle.Fill;
            }
            Controls.Add(progressTip);
            // This raises the tip above the form's other controls so the fill-docked tip covers
            // them.
            progressTip.BringToFront();
        }

        /// <summary>
        /// The sender/EventArgs signature lets this be attached directly as an event handler.
        /// </summary>
        public void SetProgressOff(object sender, EventArgs e)
        {
            if (progressTip != null)
                Controls.Remove(progressTip);
        }
    }
}
