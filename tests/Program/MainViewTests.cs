using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SylaBex.Attendance.Screen.Controls;
using SylaBex.Attendance.Screen.View;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// The main window as Program opens it after login, fed by the attendance server stand-in.
    /// Its workers are process-wide and end for good when it closes, so one window serves the steps in order.
    /// </summary>
    [TestCaseOrderer("SylaBex.Tests.ByName", "SylaBex.Tests")]
    public class MainViewTests : IClassFixture<MainViewTests.Screen>
    {
        public class Screen : IDisposable
        {
            public AttendanceServer.AttendanceServer Server = new AttendanceServer.AttendanceServer();
            public Ui Ui;

            public Screen()
            {
                // Touches Speech first so the recording espeak-ng is on PATH before the window can
                // speak.
                Speech.Spoken();
                Server.Start(65530);
                SylaBex.GlobalValue.Instance.AttAddress = "127.0.0.1";
                Ui = new Ui(() => new MainView());
            }

            public void Dispose()
            {
                Ui.Dispose();
                Server.Stop();
            }
        }

        private readonly Screen screen;

        public MainViewTests(Screen screen)
        {
            this.screen = screen;
        }

        private T Get<T>(Func<T> read)
        {
            return screen.Ui.Get(read);
        }

        /// <summary>
        /// Returns the DeviceControl in row 0 of the given column of layDevice, or null if that
        /// cell is empty or holds another control.
        /// </summary>
        private DeviceControl Panel(int column)
        {
            var lay = screen.Ui.Find<TableLayoutPanel>("layDevice");
            return Get(() => lay.GetControlFromPosition(column, 0) as DeviceControl);
        }

        [Fact]
        public void A_ConnectsAndReconnectsWhenTheServerRestarts()
        {
            // Replaces the server with a new one on the same port, and the window must reconnect
            // within 5 seconds. Later tests use screen.Server, so they talk to this new instance.
            Assert.True(Ui.WaitFor(() => screen.Server.ClientCount == 1));
            screen.Server.Stop();
            screen.Server = new AttendanceServer.AttendanceServer();
            screen.Server.Start(65530);
            Assert.True(Ui.WaitFor(() => screen.Server.ClientCount == 1, 5000));
        }

        [Fact]
        public void B_DeviceInfoSetsSchoolNameAndOnePanelPerDevice()
        {
            Assert.True(Ui.WaitFor(() => screen.Server.ClientCount == 1));
            // DeviceCount 3 must fill columns 0 to 2 with three distinct panels and set the school
            // name label.
            screen.Server.Send("DeviceInfo {\"SchoolName\":\"阳光幼儿园\",\"DeviceCount\":3}");
            var school = screen.Ui.Find<Label>("lblSchoolName");
            Assert.True(Ui.WaitFor(() => Get(() => school.Text) == "阳光幼儿园" && Panel(2) != null));
            Assert.Equal(3, Enumerable.Range(0, 3).Select(Panel).Where(p => p != null).Distinct().Count());
        }

        [Fact]
        public void C_CreditCardShowsLogsAndSpeaksTheChild()
        {
            var photo = Path.Combine(Path.GetTempPath(), "sylabex-card.png");
            using (var bitmap = new System.Drawing.Bitmap(4, 4))
                bitmap.Save(photo);
            var errorLog = Path.Combine(DirectoryUtil.GetAppDirectory(), "Log/Error", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            var logged = File.Exists(errorLog) ? File.ReadAllText(errorLog).Length : 0;

            // DisplayIndex 1 targets the second panel. The arrival must show up in the day's error
            // log, read only past the length noted before the send, and the name must reach the
            // speech log.
            screen.Server.Send("CreditCard {\"DisplayIndex\":1,\"Name\":\"王小明\",\"ClassName\":\"大一班\",\"Photo\":\"" + photo + "\",\"Time\":\"2026-12-14 08:01:00\"}");

            Assert.True(Ui.WaitFor(() => Get(() => Panel(1).DisplayText) == "王小明"));
            Assert.Equal(new[] { "大一班", photo }, Get(() => new[] { Panel(1).DisplayClassName, Panel(1).DisplayPhoto }));
            Assert.Contains("消息到达", File.ReadAllText(errorLog).Substring(logged));
            Assert.True(Ui.WaitFor(() => Speech.Spoken().Contains("王小明")));
        }

        [Fact]
        public void D_CardWithOnlyANameGoesToTheFirstPanel()
        {
            // With no DisplayIndex the card goes to panel 0, and the missing class and photo show
            // as empty. The photo may be null, hence the coalesce.
            screen.Server.Send("CreditCard {\"Name\":\"李华\"}");
            Assert.True(Ui.WaitFor(() => Get(() => Panel(0).DisplayText) == "李华"));
            Assert.Equal(new[] { "", "" }, Get(() => new[] { Panel(0).DisplayClassName, Panel(0).DisplayPhoto ?? "" }));
        }

        [Fact]
        public void E_ClockShowsTheTimeEachSecond()
        {
            var clock = screen.Ui.Find<Label>("lblDateTime");
            var first = Get(() => clock.Text);
            // The clock text must parse as a time within 5 seconds of now and must change within 3
            // seconds.
            Assert.True((DateTime.Now - DateTime.Parse(first)).Duration() < TimeSpan.FromSeconds(5));
            Assert.True(Ui.WaitFor(() => Get(() => clock.Text) != first, 3000));
        }

        [Fact]
        public void Z_ClosingTheWindowStopsTheWorkers()
        {
            // After the window closes, MainView's static worker threads are read by reflection,
            // and each must stop within 5 seconds.
            screen.Ui.Dispose();
            var workers = new[] { "connectionKeepAliveWorker", "dateTimeWorker", "speechWorker" }
                .Select(n => (Thread)typeof(MainView).GetField(n, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            Assert.True(Ui.WaitFor(() => workers.All(w => !w.IsAlive), 5000));
        }
    }
}
