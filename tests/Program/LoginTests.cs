/*
 * Works the login window, the authorization dialog and a DeviceControl through the Ui helper as a
 * user would: setting text, posting clicks and answering the message boxes they raise. The service
 * from WithDataService backs the address saves. With no licence registered, the address box is
 * expected to be read-only. Clicks are posted rather than invoked because a click may open a modal
 * box that only AnswerMessageBox can close.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SylaBex.Attendance.Screen.Controls;
using SylaBex.Attendance.Screen.View;
using SylaBex.AttendanceClassAccess.Presenter;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// The login window, the machine-authorization dialog and a device panel, as a user works them.
    /// </summary>
    public class LoginTests : WithDataService
    {
        [Fact]
        public void LoginWindowRegistersAutostartAndIsReadOnlyWithoutLicence()
        {
            // Windows always has the Run key; Mono's registry starts empty. The entry is named after the program.
            var run = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            // The value is deleted first, so the later check proves that opening LoginView writes
            // it with the running executable's path.
            run.DeleteValue("SylaBexAttendanceClassAccess", false);
            using (var ui = new Ui(() => new LoginView()))
            {
                Assert.Equal("机器授权", ui.Find<LinkLabel>("btnRegister").Text);
                Assert.Equal("登陆", ui.Find<Button>("btnLogin").Text);
                Assert.NotNull(ui.Find<Label>("label1"));
                var address = ui.Find<TextBox>("txtAddress");
                // ReadOnly is polled rather than read once, since the window may set it after it
                // shows.
                Assert.True(Ui.WaitFor(() => ui.Get(() => address.ReadOnly)));
                Assert.Equal(Application.ExecutablePath, run.GetValue("SylaBexAttendanceClassAccess"));
            }
        }

        [Fact]
        public void InvalidAddressIsRefusedAndTheWindowStays()
        {
            using (var ui = new Ui(() => new LoginView()))
            {
                // 300 exceeds an IPv4 octet, so the login must be refused with a prompt while the
                // window stays open and visible.
                ui.Get(() => ui.Find<TextBox>("txtAddress").Text = "300.1.1.1");
                ui.Post(ui.Find<Button>("btnLogin").PerformClick);
                Assert.Contains("请输入正确的IP地址", Ui.AnswerMessageBox());
                Assert.False(ui.Closed);
                Assert.True(ui.Get(() => ui.Form.Visible));
            }
        }

        [Fact]
        public void LoginSavesTheAddressAndClosesWithOk()
        {
            using (var ui = new Ui(() => new LoginView()))
            {
                // Begins behind the licence: the address is filled in as the licensed path would.
                ui.Get(() => ui.Find<TextBox>("txtAddress").Text = "127.0.0.2");
                ui.Post(ui.Find<Button>("btnLogin").PerformClick);
                Assert.True(Ui.WaitFor(() => ui.Closed));
                // After a successful login, the address must be both in the process-wide
                // GlobalValue and in the GlobalParam row read back through a new presenter.
                Assert.Equal(DialogResult.OK, ui.Form.DialogResult);
            }
            Assert.Equal("127.0.0.2", SylaBex.GlobalValue.Instance.AttAddress);
            Assert.Equal("127.0.0.2", new LoginPresenter(null).GetAttAddress()["param_value"]);
        }

        [Fact]
        public void LoginThatCannotSaveTheAddressSaysSoAndStays()
        {
            // Sets a known address and stops the service so the save fails. The box must report
            // failure, the login button must come back enabled, and GlobalValue must keep the old
            // address.
            SylaBex.GlobalValue.Instance.AttAddress = "127.0.0.1";
            Service.Stop();
            using (var ui = new Ui(() => new LoginView()))
            {
                ui.Get(() => ui.Find<TextBox>("txtAddress").Text = "127.0.0.4");
                ui.Post(ui.Find<Button>("btnLogin").PerformClick);
                Assert.Contains("操作失败", Ui.AnswerMessageBox());
                Assert.False(ui.Closed);
                Assert.True(Ui.WaitFor(() => ui.Get(() => ui.Find<Button>("btnLogin").Enabled)));
            }
            Assert.Equal("127.0.0.1", SylaBex.GlobalValue.Instance.AttAddress);
        }

        [Fact]
        public void MachineAuthorizationPromptsForACodeAndIsRefused()
        {
            using (var ui = new Ui(() => new LoginView()))
            {
                var link = ui.Find<LinkLabel>("btnRegister");
                // Calls the protected OnLinkClicked by reflection with the label's first link, as
                // a click would.
                ui.Post(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                RegisterView dialog = null;
                // The dialog is found among the open forms. An empty code must be refused with a
                // prompt and an arbitrary code refused as failed, leaving no licence and the
                // address still read-only.
                Assert.True(Ui.WaitFor(() => (dialog = Application.OpenForms.OfType<RegisterView>().FirstOrDefault()) != null));
                var code = (TextBox)dialog.Controls["txtCode"];
                var button = (Button)dialog.Controls["btnRegister"];

                ui.Post(button.PerformClick);
                Assert.Contains("请输入授权码", Ui.AnswerMessageBox());

                ui.Post(() => { code.Text = "ABCD-1234"; button.PerformClick(); });
                Assert.Contains("授权失败", Ui.AnswerMessageBox());
                ui.Post(dialog.Close);

                // Closing may either dispose or just hide the dialog, so either state ends the
                // wait.
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed || !dialog.Visible));
                Assert.Equal("", RegisterHelper.GetRegisterLicense(false));
                Assert.True(ui.Get(() => ui.Find<TextBox>("txtAddress").ReadOnly));
            }
        }

        [Fact]
        public void DeviceControlShowsNameClassAndPhoto()
        {
            // A 4×4 bitmap saved to a temp file gives the control a real image path to load.
            var photo = Path.Combine(Path.GetTempPath(), "sylabex-photo.png");
            using (var bitmap = new System.Drawing.Bitmap(4, 4))
                bitmap.Save(photo);
            using (var ui = new Ui(() => new Form()))
            {
                var control = ui.Get(() =>
                {
                    var c = new DeviceControl { DisplayText = "王小明", DisplayClassName = "大一班", DisplayPhoto = photo };
                    ui.Form.Controls.Add(c);
                    return c;
                });
                var labels = ui.Get(() => control.Controls.OfType<Label>().Select(l => l.Text).ToArray());
                Assert.Contains("王小明", labels);
                Assert.Contains("大一班", labels);
                // The picture is polled because it may be set after the control is added.
                Assert.True(Ui.WaitFor(() => ui.Get(() => control.Controls.OfType<PictureBox>().Single().Image != null)));
            }
        }
    }
}
