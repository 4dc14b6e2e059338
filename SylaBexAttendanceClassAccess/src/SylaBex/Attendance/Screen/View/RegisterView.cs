/*
 * A dialog that sends the trimmed text from txtCode to the registerMachine web service. Only a
 * non-empty reply is written through RegisterHelper, after which the dialog closes.
 */
using System;
using System.Windows.Forms;
using SylaBex.AttendanceClassAccess.GenericRequestWebService_NK;

namespace SylaBex.Attendance.Screen.View {
    /// <summary>
    /// 机器授权
    /// </summary>
    public partial class RegisterView : Form {
        public RegisterView() {
            this.InitializeComponent();
        }

        /// <summary>
        /// 向授权服务申请授权，授权内容写入授权文件
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e) {
            var code = txtCode.Text.Trim();
            // Whitespace-only input is trimmed to empty above, so it counts as missing.
            if (code.Length == 0) {
                MessageBox.Show("请输入授权码");
                return;
            }

            // Staying null when the call throws sends exceptions and empty replies to the same
            // failure message, and the dialog stays open for another try.
            string license = null;
            try {
                GenericRequestWebServiceClient ws = new GenericRequestWebServiceClient();
                license = ws.registerMachine(code);
            } catch (Exception) {
            }

            if (string.IsNullOrEmpty(license)) {
                MessageBox.Show("授权失败");
                return;
            }

            RegisterHelper.WriteRegisterLicense(license);
            MessageBox.Show("授权成功");
            Close();
        }
    }
}
