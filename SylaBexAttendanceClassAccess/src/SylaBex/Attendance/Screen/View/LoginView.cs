/*
 * Runs the login dialog that gets the attendance service IP, saves it through the web service and
 * closes with DialogResult.OK. On Load it runs the update check, puts the executable path in the
 * current user's Run registry key, and starts a background thread that reads the registration
 * license. If the license is empty, the address box becomes read-only. Otherwise the first comma
 * field becomes GlobalValue.Instance.OUID and the server's stored address is fetched. When an
 * address arrives, a one-second timer counts down and then clicks Login itself. The click handler
 * checks for a dotted IPv4 address, then saves it on a pool thread and finishes in a callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using SylaBex.Attendance.Screen.Common;
using SylaBex.AttendanceClassAccess;
using Microsoft.Win32;

namespace SylaBex.Attendance.Screen.View {
    public partial class LoginView : Form {
        /// <summary>
        /// 在异步线程中加载考勤服务地址的工作线程
        /// </summary>
        private static Thread loadAttendanceAddressWorker;

        /// <summary>
        /// 自动登陆倒计时
        /// </summary>
        private static int times = 10;

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Timers.Timer tmr;

        /// <summary>
        /// The timer is created disabled and is only started by LoadAttendanceInfo once an address
        /// has been filled in. System.Timers.Timer raises Elapsed on a thread-pool thread, so the
        /// handler must marshal every control change through InvokeRequire.
        /// </summary>
        public LoginView() {
            this.InitializeComponent();

            tmr = new System.Timers.Timer();
            tmr.Interval = 1000;
            tmr.Enabled = false;
            tmr.Elapsed += Tmr_Elapsed;
        }

        /// <summary>
        /// The label shows the count before it is decremented. Starting from 10, it shows 10 down
        /// to 1, and on the tenth tick times reaches 0: the timer stops, the label hides and the
        /// login button is clicked.
        /// </summary>
        private void Tmr_Elapsed(object sender, ElapsedEventArgs e) {
            var text = string.Format("自动登陆倒计时 {0}", times);
            lblTime.InvokeRequire(() => {
                lblTime.Text = text;
            });

            times--;
            if (times > 0) {
                return;
            } else {
                tmr.Stop();
                lblTime.InvokeRequire(() => {
                    lblTime.Visible = false;
                });
                // PerformClick runs btnLogin_Click, so an automatic login goes through the same IP
                // check and save as a manual click.
                btnLogin.InvokeRequire(() => {
                    btnLogin.PerformClick();
                });
            }
        }
        /// <summary>
        /// WM_SHOWME brings this window forward; every message, including that one, still reaches
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == NativeMethods.WM_SHOWME) {
                BringFront();
            }
            base.WndProc(ref m);
        }

        private void BringFront() {
            if (WindowState == FormWindowState.Minimized) {
                WindowState = FormWindowState.Normal;
            }
            // Setting TopMost to true and then back to its old value lifts the window above others
            // without leaving it topmost.
            var top = TopMost;
            TopMost = true;
            TopMost = top;
        }

        /// <summary>
        /// The registration dialog is modal, so the license and address are reloaded only after it
        /// closes. Any exception here is reported with a generic message box.
        /// </summary>
        private void btnRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                RegisterView frm = new RegisterView();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();

                // 加载考勤服务地址
                LoadAttendanceAddress();
            } catch (Exception) {
                MessageBox.Show("操作失败，请稍后再试！");
            }
        }

        /// <summary>
        /// 在异步线程中加载考勤服务地址
        /// </summary>
        private void LoadAttendanceAddress() {
            // The worker field is static and shared by all LoginView instances. A new thread
            // starts only when none exists or the previous one has stopped, so a reload asked for
            // while one is running is dropped.
            if (loadAttendanceAddressWorker == null || loadAttendanceAddressWorker.ThreadState == ThreadState.Stopped) {
                loadAttendanceAddressWorker = new Thread(this.LoadAttendanceInfo);
                loadAttendanceAddressWorker.IsBackground = true;
                loadAttendanceAddressWorker.Name = "LoadAttendanceAddressAsync";
                loadAttendanceAddressWorker.Start();
            }
        }

        /// <summary>
        /// 加载考勤服务地址
        /// </summary>
        private void LoadAttendanceInfo() {
            // This method runs on the background thread, which is why every control change below
            // goes through InvokeRequire.
            var license = RegisterHelper.GetRegisterLicense(true);

            if (string.IsNullOrEmpty(license)) {
                txtAddress.InvokeRequire(() => {
                    txtAddress.ReadOnly = true;
                });

            } else {
                IList<string> infos = null;
                // The license is split on commas with empty pieces dropped. For example, "A,,B"
                // gives ["A","B"] and "A" becomes the OUID.
                infos = license.Split(',').Where(p => p != null && p.Length > 0).ToList();

                // ToList never returns null, so in practice this guard catches a license made only
                // of commas, which leaves the address box unchanged.
                if (infos == null || infos.Count < 1) {
                    return;
                }

                GlobalValue.Instance.OUID = infos[0];
                txtAddress.InvokeRequire(() => {
                    txtAddress.ReadOnly = false;
                });

                BindList attList = null;
                try {
                    // A failing service call is swallowed and leaves attList null. The dialog then
                    // stays open with no filled-in address and no countdown.
                    attList = WebServiceProvider.GetAttendanceServerAddress();
                } catch (Exception) {
                }

                if (attList != null && attList.Count > 0) {
                    var attItem = attList[0];
                    // Only the first row's param_value is used, and only when that key is present
                    // and not null.
                    if (attItem != null && attItem.Contains("param_value") && attItem["param_value"] != null) {
                        var address = attItem["param_value"].ToString();
                        txtAddress.InvokeRequire(() => {
                            txtAddress.Text = address;
                        });

                        lblTime.InvokeRequire(() => {
                            lblTime.Visible = true;
                        });

                        // The countdown is reset before the timer starts, so a reload after
                        // registering counts from 10 again.
                        times = 10;
                        tmr.Enabled = true;
                        tmr.Start();
                    }
                }

            }
        }

        /// <summary>
        /// The update check runs first. Then comes the autostart registry entry, and last the
        /// background address load.
        /// </summary>
        private void LoginView_Load(object sender, EventArgs e) {
            // 设置开机自启
            checkForUpdate();
            var currentApp = Application.ExecutablePath;
            try {
                // The Run value is rewritten only when it differs from the running executable's
                // path. Any registry error is ignored so that the address load still runs.
                string regAppPath = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", Application.ProductName, "").ToString();
                if (regAppPath != currentApp) {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", Application.ProductName, currentApp);
                }
            } catch {
            }

            // 加载考勤服务地址
            LoadAttendanceAddress();
        }

        private void checkForUpdate() {

            // The nUpdate manager is built from the update feed URI, an RSA key string and the
            // zh-CN culture. Its UI is then bound to the current SynchronizationContext so updater
            // dialogs appear on this UI thread.
            var Manager = new nUpdate.Updating.UpdateManager(new Uri("http://update.vendor.example/SylaBex.Attendance.Screen/updates.json"),
            "<RSAKeyValue><Modulus>uFgg1haIqo8IW2mM87K++DZviGall+d+oy3WbrccWm3JqNTTKkQwOtlwBEw8LQbjKlj6AmExeGFj31xSAq189kDMCspAOpOvEngCElkMEmoisSlWUgN5jf250Mj/pAkCPEdNcS62s/OviIzPsKP5chusKOS08WnZeSCZBP3q9IMUiND8r8SrT6xIsmv9tPb7LAwNdrY+1caSGCqcLkOCNhn551YPC0qD5imMaeOwC+RXimRttdXHY1zTONJtrHZluE9kr9iUqN7ooWko7IVCKaQpEhb0gLM8ohmmbYHTgXIPVtayjKK76cAmFLZszUkqemsnUn8bgbYoxxfEVoi2UiL8s0ST1ky/JgX5N+bBKZfqfgnC3cxH+OAh+cg0/S6c4KcZWou8KVj+MYkB6AeghTK70YXf/aYNjNqD34MEM94dOB2m/PE5L9MO6rzm68k0Dqtt4lVu33SCEJU4GXozDr76CTagLYPoF+0VtS67Tn6KKSoCE6tuIaW+4QWNCR3hPRK9Q+o4Np0tZYA5JxJ8yDgM7gszsZjX2FtXCUej4JjkHSrSTxLCwYk3TdWB3jgmCrA/DNvxls8UT8udLaUgPa93gcpYGGOFv/JS32uSTiqJLf8E8IGkQQequoSH9fnXh4fD/ciny5xdBv4yE3RjFuMhBF2w2THzU07fwpJVhS+8Gxbpqh396j/WtwWXxI/EWm4qjPygw2OeSIjkVDxdJ7NMxTqKShpwhMUnvaAYHSVlM7fTlB+qneDSvcw170LSCaEp28MldVDOVNnKZ5UtqkxP7A5YIV6OQPRkL0dicBZr8l+urhe538/fCqVEGIqnEbzBkY09Ei96TL0pQRU4IZvohKtJSWvKJfFh3pxqAoPsBx7JQYsmHY5RcyqegfiCBO1PWvCvvv8MWTRWqSiErAJcP7WAuN0AURicEhBKbcH17u9HnJ3Dvqrr6STfVUZIVc6yo3j3T00rT0FgZb8Xx8pzRdx93EmQirqQMlmtJNh/YFNTLtdKZEV0bSlEPwG0Vw5ooAp1nE8El+WP5XGm/PYWCF+rLw8hbi4x1/bPInw+B+/zcasVfbMr/fUVbmWTqFIp3a8IZ0JTK5W0Sahz22xVgKNnIMtOxWnv5OzKzDhj5bFsuIw1ssNd5agbouESOQZ3kXPihov/jvHVuIOHwrEskAXR3azC9dOsKNc4V6fTeZEZ6sM6xLD5I1cJd2jnB/YGh+voUCpICf6yKLflusFjQoW2/XOVglfAlSRbvxcUVrdBezgIShI2oZFemdF8j5HkcHDNyDSSJmjDNCh3SF2ImPwTrQdbXAoWbTMw0XuZVgot/HQJ2t5sG/h0U8cLL/1LGBOiEQ6XsYsaThvH9Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>",
            new CultureInfo("zh-CN"), null);
            var Updater = new nUpdate.Updating.UpdaterUI(Manager, SynchronizationContext.Current, false, true, true);
            Updater.ShowUserInterface();
        }


        /// <summary>
        /// 点击登陆按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e) {
            var address = txtAddress.Text.Trim();
            Regex reg = new Regex(@"^(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})(\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[0-9]{1,2})){3}$");
            var result = reg.IsMatch(address);
            if (!result) {
                MessageBox.Show("请输入正确的IP地址");
            } else {
                var saveAddress = new SaveAttAddressDelegate(this.SaveAttAddress);
                // Stopping the timer keeps a running countdown from clicking again while the save
                // is in progress, and disabling the button blocks a second manual click.
                tmr.Stop();
                btnLogin.Text = "登陆中...";
                btnLogin.Enabled = false;
                // BeginInvoke runs SaveAttAddress on a pool thread. The delegate itself is passed
                // as the state so the callback can call EndInvoke on it.
                saveAddress.BeginInvoke(address, new AsyncCallback(this.OnSaveAttAddressComplete), saveAddress);
            }
        }

        /// <summary>
        /// This callback runs on the pool thread when the save finishes. The button is restored
        /// first, whatever the outcome.
        /// </summary>
        private void OnSaveAttAddressComplete(IAsyncResult iar) {
            btnLogin.InvokeRequire(() => {
                btnLogin.Text = "登陆";
                btnLogin.Enabled = true;
            });

            if (iar == null) {
                return;
            }

            SaveAttAddressDelegate d = (SaveAttAddressDelegate)iar.AsyncState;
            // EndInvoke returns SaveAttAddress's result, and false means the web-service call
            // threw.
            if (!d.EndInvoke(iar)) {
                this.InvokeRequire(() => {
                    MessageBox.Show("操作失败，请稍后再试！");
                });
                return;
            }

            // The text box is read again here, trimmed the same way, and kept as the global
            // address for later use. The dialog then closes with OK.
            GlobalValue.Instance.AttAddress = txtAddress.Text.Trim();

            DialogResult = DialogResult.OK;

            this.InvokeRequire(() => {
                Close();
            });
        }

        /// <summary>
        /// The signature matches SaveAttAddress so it can be run through BeginInvoke/EndInvoke.
        /// </summary>
        public delegate bool SaveAttAddressDelegate(string sAddress);


        /// <summary>
        /// 保存考勤服务器地址
        /// </summary>
        /// <param name="sAddress"></param>
        /// <returns></returns>
        private bool SaveAttAddress(string sAddress) {
            // Builds one GlobalParam row in Modify state, keyed by param_id 2027 and param_key
            // attendserviceip, whose param_value is the given address.
            BindList bind = new BindList();
            BindItem item = new BindItem();
            item.Status = StatusType.Modify;
            item.Add("param_id", "2027");
            item.Add("param_key", "attendserviceip");
            item.Add("param_value", sAddress);
            item.Add("param_cate", "基础设置");
            item.Add("param_note", "考勤服务ip");
            item.Add("param_issys", "1");
            bind.Add(item);

            // Any exception becomes false. True only means SaveData returned without throwing.
            try {
                OptTableList ot = new OptTableList("GlobalParam", bind);
                WebService.SaveData(@"", ot);
            } catch (Exception) {
                return false;
            }

            return true;
        }
    }
}
