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

            lblName = new Label();
            lblName.Dock = DockStyle.Bottom;
            lblName.Height = 60;
            lblName.Font = new Font("微软雅黑", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lblName.ForeColor = Color.White;
            lblName.TextAlign = ContentAlignment.MiddleCenter;

            lblClassName = new Label();
            lblClassName.Dock = DockStyle.Bottom;
            lblClassName.Height = 40;
            lblClassName.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblClassName.ForeColor = Color.White;
            lblClassName.TextAlign = ContentAlignment.MiddleCenter;

            Controls.Add(picPhoto);
            Controls.Add(lblName);
            Controls.Add(lblClassName);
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
            set { picPhoto.ImageLocation = value; }
        }
    }
}
