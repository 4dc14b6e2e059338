/*
 * A user control for one device's card swipe. A zoomed photo fills the space above two white,
 * centred labels docked at the bottom. The name label sits above the class-name label. Callers set
 * the three string properties, and each one writes straight through to its child control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SylaBex.Attendance.Screen.Controls
{
    /// <summary>
    /// 一台设备的刷卡信息：照片、姓名、班级
    /// </summary>
    public class DeviceControl : UserControl
    {
        private PictureBox picPhoto;
        private Label lblName;
        private Label lblClassName;

        public DeviceControl()
        {
            picPhoto = new PictureBox();
            picPhoto.Dock = DockStyle.Fill;
            picPhoto.SizeMode = PictureBoxSizeMode.Zoom;

            lblName = NewLabel(60, 24F, FontStyle.Bold);
            lblClassName = NewLabel(40, 18F, FontStyle.Regular);

            // The add order matters because docking is laid out starting from the last-added
            // control. lblClassName takes the very bottom, lblName sits above it, and the Fill
            // photo gets what is left, so reordering these calls moves the rows.
            Controls.Add(picPhoto);
            Controls.Add(lblName);
            Controls.Add(lblClassName);
        }

        private static Label NewLabel(int height, float fontSize, FontStyle fontStyle)
        {
            Label label = new Label();
            // With bottom docking only Height is kept, and the width stretches to the control's
            // width.
            label.Dock = DockStyle.Bottom;
            label.Height = height;
            label.Font = new Font("微软雅黑", fontSize, fontStyle, GraphicsUnit.Point, ((byte)(134)));
            label.ForeColor = Color.White;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string DisplayText
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string DisplayClassName
        {
            get { return lblClassName.Text; }
            set { lblClassName.Text = value; }
        }

        /// <summary>
        /// 照片的文件路径或网址
        /// </summary>
        public string DisplayPhoto
        {
            get { return picPhoto.ImageLocation; }
            // The PictureBox loads the image from this location itself, and the getter returns the
            // location string last set, not the image.
            set { picPhoto.ImageLocation = value; }
        }
    }
}
