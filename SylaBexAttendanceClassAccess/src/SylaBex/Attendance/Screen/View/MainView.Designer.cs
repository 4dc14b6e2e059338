namespace SylaBex.Attendance.Screen.View {
    partial class MainView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSchoolName = new System.Windows.Forms.Label();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.layDevice = new System.Windows.Forms.TableLayoutPanel();
            this.layMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AutoSize = true;
            this.layMain.ColumnCount = 1;
            this.layMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layMain.Controls.Add(this.lblSchoolName, 0, 0);
            this.layMain.Controls.Add(this.lblDateTime, 0, 2);
            this.layMain.Controls.Add(this.layDevice, 0, 1);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.RowCount = 3;
            this.layMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.layMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.layMain.Size = new System.Drawing.Size(900, 433);
            this.layMain.TabIndex = 0;
            // 
            // lblSchoolName
            // 
            this.lblSchoolName.AutoSize = true;
            this.lblSchoolName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSchoolName.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSchoolName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblSchoolName.Location = new System.Drawing.Point(3, 0);
            this.lblSchoolName.Name = "lblSchoolName";
            this.lblSchoolName.Size = new System.Drawing.Size(894, 80);
            this.lblSchoolName.TabIndex = 0;
            this.lblSchoolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateTime.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDateTime.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDateTime.Location = new System.Drawing.Point(3, 383);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(894, 50);
            this.lblDateTime.TabIndex = 1;
            this.lblDateTime.Text = "2017-05-18  00:00:00";
            this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layDevice
            // 
            this.layDevice.ColumnCount = 1;
            this.layDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layDevice.Location = new System.Drawing.Point(3, 83);
            this.layDevice.Name = "layDevice";
            this.layDevice.RowCount = 1;
            this.layDevice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layDevice.Size = new System.Drawing.Size(894, 297);
            this.layDevice.TabIndex = 2;
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(900, 433);
            this.Controls.Add(this.layMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "实时信息";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainView_FormClosing);
            this.Load += new System.EventHandler(this.MainView_Load);
            this.layMain.ResumeLayout(false);
            this.layMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel layMain;
        private System.Windows.Forms.Label lblSchoolName;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.TableLayoutPanel layDevice;
    }
}
