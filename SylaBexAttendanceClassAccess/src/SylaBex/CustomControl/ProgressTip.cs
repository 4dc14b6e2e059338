/*
 * A see-through overlay control that shades its area with its BackColor and, when the image option
 * is on, shows a centred panel holding an animated loading image and a "loading data" label. The
 * constructor builds that panel once and registers it under the name "panel_load", which the
 * IsShowImage setter later looks up to show or hide it. OnPaint fills the whole client area using
 * the Alpha value, or solid BackColor when the image is off. The CreateParams override adds the
 * transparent window style, so whatever lies beneath shows through.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;

namespace SylaBex.CustomControl
{
    public class ProgressTip : Control
    {
        /// <summary>
        /// Also picks the paint mode: true blends BackColor at Alpha, false fills with solid
        /// BackColor.
        /// </summary>
        private bool isShowImage = true;
        /// <summary>
        /// Used as the alpha channel in Color.FromArgb, so it must stay within 0–255. The default
        /// of 1 makes the fill almost invisible.
        /// </summary>
        private int alpha = 1;
        #region Private fields
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ProgressTip()
        {
            InitializeComponent();
            // With Opaque set, WinForms paints no background, so the fill in OnPaint is the only
            // background drawn.
            SetStyle(ControlStyles.Opaque, true);
            CreateControl();

            // isShowImage still holds its field default here, so the panel is always built;
            // setting IsShowImage later shows or hides it.
            if (isShowImage)
            {
                Panel panel_Load = new Panel();
                panel_Load.BackColor = System.Drawing.Color.Transparent;
                panel_Load.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                panel_Load.Name = "panel_load";
                panel_Load.Size = new Size(213, 46);
                // Centres the panel using the control's size at construction time, offset by the
                // control's Location.
                Point loc=new Point(Location.X+(this.Width - panel_Load.Width) / 2, Location.Y+(this.Height - panel_Load.Height) / 2 );
                panel_Load.Location = loc;
                panel_Load.TabIndex = 0;

                PictureBox pictureBox_Loading = new PictureBox();
                pictureBox_Loading.BackColor = System.Drawing.Color.White;
                pictureBox_Loading.Image =global::SylaBex.AttendanceClassAccess.Properties.Resources.loading;
                pictureBox_Loading.Name = "pictureBox_Loading";
                pictureBox_Loading.Location = new Point(12, 5);
                pictureBox_Loading.Size = new Size(190, 14);
                pictureBox_Loading.SizeMode = PictureBoxSizeMode.AutoSize;
                KryptonLabel label = new KryptonLabel();
                label.Location = new Point(50, 21 + 1);
                label.Name = "lableload";
                label.Size = new Size(110, 20);
                label.Values.Text  = "拼命加载数据......"; 

                panel_Load.Controls.Add(pictureBox_Loading);
                panel_Load.Controls.Add(label);                
                // With no anchors, the panel keeps its relative position as the control resizes
                // rather than sticking to an edge.
                panel_Load.Anchor = AnchorStyles.None;
                this.Controls.Add(panel_Load);
                            
            }
                
        }

        #endregion

        #region Protected method
        /// <summary>
        /// 重载的对要显示的控件内容绘图。
        /// </summary>
        /// <param name="e">一个 PaintEventArgs，它包含事件数据。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen;
            SolidBrush brush;
            if (isShowImage)
            {//如果显示图片则采用透明色描边，如不显示图片则采用进度条背景描边，画进度条
                // For example, Alpha 128 gives a half-transparent wash of BackColor over whatever
                // lies beneath. Values outside 0–255 make FromArgb throw here, at paint time.
                Color c = Color.FromArgb(this.alpha, this.BackColor);
                pen = new Pen(c, 0);
                brush = new SolidBrush(c);
            }
            else
            {
                // With the image hidden, BackColor is drawn fully opaque and covers what lies
                // beneath.
                pen = new Pen(this.BackColor, 0);
                brush = new SolidBrush(this.BackColor);
            }

            float width = this.Size.Width;
            float height = this.Size.Height;
            e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            e.Graphics.FillRectangle(brush, 0, 0, width, height);
            pen.Dispose();
            brush.Dispose();

            // Paint handlers run inside this call, so they draw over the fill above.
            base.OnPaint(e);
        }

        /// <summary>
        /// 重载此属性以实现在子控件中对透明背景的支持。
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT: the window is drawn after its siblings, so they show
                // through the parts that Alpha leaves see-through.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }
        #endregion

        #region Properties
        [Category("ProgressTip")]
        [Description("是否使用图片")]
        public bool IsShowImage 
        {
            get { return this.isShowImage; }
            set
            {
                this.isShowImage = value;
                // The lookup depends on the name "panel_load" given to the panel in the
                // constructor.
                this.Controls["panel_load"].Visible = value;
                this.Invalidate();
            }
        }
        [Category("ProgressTip")]
        [Description("设置透明度")]
        public int Alpha
        {
            get { return this.alpha; }
            set
            {
                // No range check is done here. An out-of-range value only fails when the control
                // next repaints.
                this.alpha = value;
                this.Invalidate();
            }
        }

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
