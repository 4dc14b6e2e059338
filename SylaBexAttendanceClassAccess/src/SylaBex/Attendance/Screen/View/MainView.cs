/*
 * Runs a display form that shows the school name, one column per device with the latest card
 * swipe, and a clock. On Load it subscribes to the CreditCardHandler and DeviceInfoHandler events
 * and starts three static background threads. These keep a TCP connection to the stored attendance
 * address open, refresh the clock, and speak the names queued by swipes. A device-info message
 * rebuilds the device columns, and a card message fills the column at its DisplayIndex, so a card
 * can only be shown after device info has arrived. Closing sets the shared shutdown flag that all
 * three loops check and removes the event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SylaBex.Attendance.Screen.Common;
using Newtonsoft.Json;
using SylaBex.Attendance.Screen.Service;
using System.Diagnostics;

namespace SylaBex.Attendance.Screen.View {
    public partial class MainView : Form {
        /// <summary>
        /// These fields are static and shared by every MainView instance. Each loop uses its
        /// ManualResetEvent's timed WaitOne as its pause between passes.
        /// </summary>
        private static Thread connectionKeepAliveWorker;
        private static Thread dateTimeWorker;
        private static Thread speechWorker;
        private static ManualResetEvent connectionThreadSignal = new ManualResetEvent(false);
        private static ManualResetEvent dateTimeThreadSignal = new ManualResetEvent(false);
        private static ManualResetEvent speechThreadSignal = new ManualResetEvent(false);
        /// <summary>
        /// This class only ever sets the flag to true. Once it is set, a later Load does not
        /// restart the keep-alive thread, and the clock and speech loops exit at their next check.
        /// </summary>
        private static bool shutdownWorkerThreads = false;

        public MainView() {
            InitializeComponent();
        }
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
            var top = TopMost;
            TopMost = true;
            TopMost = top;
        }

        private void MainView_Load(object sender, EventArgs e) {
            CreditCardHandler.OnDataArrival += CreditCardHandler_OnDataArrival;
            DeviceInfoHandler.OnDataArrival += DeviceInfoHandler_OnDataArrival;

            // Each worker is started only when it is missing or has stopped, so loading the form
            // again does not add duplicate threads.
            if (!shutdownWorkerThreads && (connectionKeepAliveWorker == null || connectionKeepAliveWorker.ThreadState == System.Threading.ThreadState.Stopped)) {
                connectionKeepAliveWorker = new Thread(ConnectionKeepAliveWorker);
                connectionKeepAliveWorker.Name = "ConnectionKeepAliveWorker";
                connectionKeepAliveWorker.IsBackground = true;
                connectionKeepAliveWorker.Start();
            }

            if (dateTimeWorker == null || dateTimeWorker.ThreadState == System.Threading.ThreadState.Stopped) {
                dateTimeWorker = new Thread(DateTimeWorker);
                dateTimeWorker.Name = "DateTimeWorker";
                dateTimeWorker.IsBackground = true;
                dateTimeWorker.Start();
            }

            if (speechWorker == null || speechWorker.ThreadState == System.Threading.ThreadState.Stopped) {
                speechWorker = new Thread(SpeechWorker);
                speechWorker.Name = "SpeechWorker";
                speechWorker.IsBackground = true;
                speechWorker.Start();
            }
        }

        private void MainView_FormClosing(object sender, FormClosingEventArgs e) {
            shutdownWorkerThreads = true;
            CreditCardHandler.OnDataArrival -= CreditCardHandler_OnDataArrival;
            DeviceInfoHandler.OnDataArrival -= DeviceInfoHandler_OnDataArrival;
        }

        private static void ConnectionKeepAliveWorker() {
            // The address is read once, when the thread starts, and port 65530 is fixed.
            NetworkCommsDotNet.ConnectionInfo ci = new NetworkCommsDotNet.ConnectionInfo(GlobalValue.Instance.AttAddress, 65530);
            NetworkCommsDotNet.Connections.Connection conn = null;

            // The two message handlers are registered before the first connection attempt.
            MessageHandler.Add(new CreditCardHandler());
            MessageHandler.Add(new DeviceInfoHandler());

            bool isAvailable = false;
            while (!shutdownWorkerThreads) {
                isAvailable = false;
                if (conn != null)
                    isAvailable = conn.ConnectionInfo.ConnectionState == NetworkCommsDotNet.ConnectionState.Established;

                // A missing or non-Established connection is requested again each pass. Failures
                // are ignored, so the next pass, about a second later, retries.
                if (!isAvailable) {
                    try {
                        conn = NetworkCommsDotNet.Connections.TCP.TCPConnection.GetConnection(ci, true);
                    } catch (Exception) {
                    }
                }

                // Checking the flag right after the connect attempt lets a shutdown close an open
                // connection and exit without waiting another second.
                if (shutdownWorkerThreads) {
                    if (isAvailable)
                        conn.CloseConnection(false, 0);

                    return;
                }

                connectionThreadSignal.WaitOne(1000);
            }
            if (isAvailable)
                conn.CloseConnection(false, 0);
        }


        /// <summary>
        /// The clock label refreshes about twice a second in yyyy-MM-dd  HH:mm:ss format, with two
        /// spaces between date and time.
        /// </summary>
        private void DateTimeWorker() {
            while (!shutdownWorkerThreads) {
                lblDateTime.InvokeRequire(() => {
                    lblDateTime.Text = DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss");
                });
                dateTimeThreadSignal.WaitOne(500);
            }
        }

        private void SpeechWorker() {
            while (!shutdownWorkerThreads) {
                if (SpeechQueue.Instance.IsAvailable) {// 队列中存在内容
                    Debug.WriteLine(string.Format("{0}查找消息", DateTime.Now.ToString()));
                    var msg = SpeechQueue.Instance.Pop();
                    Debug.WriteLine(string.Format("{0}找到消息", DateTime.Now.ToString()));
                    SpeechVoice.Instance.Speak(msg);
                    Debug.WriteLine(string.Format("{0}播放完成", DateTime.Now.ToString()));

                    // The pause grows with the text length: a three-character name waits 2100 ms.
                    // When the queue is empty, it is polled every 5 ms instead.
                    speechThreadSignal.WaitOne(msg.Length * 700);
                } else {
                    speechThreadSignal.WaitOne(5);
                }
            }
        }

        /// <summary>
        /// 显示设备的基本信息
        /// deviceCount: 显示设备数量
        /// schoolName: 显示学校名称
        /// </summary>
        /// <param name="message"></param>
        private void DeviceInfoHandler_OnDataArrival(string message) {
            // The message must be JSON with SchoolName and DeviceCount keys. A missing key throws
            // here, before any control changes.
            Dictionary<string, object> info = JsonConvert.DeserializeObject<Dictionary<string, object>>(message);

            var schoolName = info["SchoolName"].ToString();
            int deviceCount = Convert.ToInt32(info["DeviceCount"]);
            lblSchoolName.InvokeRequire(() => {
                lblSchoolName.Text = schoolName;
            });

            // The protected DoubleBuffered property is turned on through reflection to reduce
            // flicker while the panel is rebuilt.
            layDevice.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(layDevice, true, null);
            layDevice.InvokeRequire(() => {
                layDevice.Controls.Clear();
                layDevice.ColumnStyles.Clear();

                // 重新为每个设备分配位置
                layDevice.ColumnCount = deviceCount;
                // With a DeviceCount of 0 the loop never runs, so the division is skipped and the
                // panel is left empty. With 3 devices, integer division gives each column 33
                // percent, so the columns are equal.
                for (int i = 0; i < deviceCount; i++) {
                    layDevice.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / deviceCount));
                    Controls.DeviceControl control = new Controls.DeviceControl();
                    control.Dock = DockStyle.Fill;
                    layDevice.Controls.Add(control, i, 0);
                }
            });
        }

        /// <summary>
        /// 将刷卡消息显示出来
        /// </summary>
        /// <param name="message"></param>
        private void CreditCardHandler_OnDataArrival(string message) {
            Dictionary<string, object> card = JsonConvert.DeserializeObject<Dictionary<string, object>>(message);
            // 过滤空信息
            var displayIndex = card.ContainsKey("DisplayIndex") ? Convert.ToInt32(card["DisplayIndex"]) : 0;
            var name = card.ContainsKey("Name") ? card["Name"].ToString() : "";
            var photo = card.ContainsKey("Photo") ? card["Photo"].ToString() : "";
            var className = card.ContainsKey("ClassName") ? card["ClassName"].ToString() : "";

            // The name is queued for SpeechWorker even when it is empty, and it is queued before
            // the display is updated.
            SpeechQueue.Instance.Push(name);
            SylaBex.AttendanceClassAccess.LogMgr.Instance.Error("", string.Format("{0}消息到达", DateTime.Now.ToString()));

            DateTime? time = null;
            if (card.ContainsKey("Time")) {
                time = Convert.ToDateTime(card["Time"]);
            }

            // 通过设备编号找到相应的控件, 并将其属性重新赋值
            var control = layDevice.GetControlFromPosition(displayIndex, 0);
            if (control is Controls.DeviceControl) {
                var deviceControl = control as Controls.DeviceControl;
                deviceControl.InvokeRequire(() => {
                    deviceControl.DisplayText = name;
                    deviceControl.DisplayClassName = className;
                    deviceControl.DisplayPhoto = photo;
                });
            }
        }
    }
}
