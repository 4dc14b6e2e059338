/*
 * Drives the program's helpers the way a caller does, with forms on the shared Ui window thread.
 * Assistant must run work off that thread behind a ProgressTip overlay and finish back on it.
 * MessageDialog calls are started without waiting, so Ui.AnswerMessageBox can read the box and
 * press a button. SpeechVoice and DosHelper are checked through the recording espeak-ng log and
 * through temp files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SylaBex.AttendanceClassAccess;
using SylaBex.AttendanceClassAccess.View;
using SylaBex.CustomControl;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// The program's helpers as a caller uses them: Assistant on a BaseView, MessageDialog, SpeechVoice, DosHelper.
    /// </summary>
    public class HelperTests
    {
        [Fact]
        public void AssistantRunsInTheBackgroundUnderTheOverlay()
        {
            using (var ui = new Ui(() => new BaseView()))
            {
                // The assistant is built on the window thread and reused for two runs, so the
                // overlay must appear and go away again on the second run too.
                var assistant = ui.Get(() => new Assistant((BaseView)ui.Form));
                for (int run = 0; run < 2; run++)
                {
                    var release = new ManualResetEvent(false);
                    object argument = null, result = null;
                    bool workOnUiThread = true, afterOnUiThread = false, added = false;
                    // AsyncRun is posted, not invoked, because the test must keep going while the
                    // work blocks. The work reads its argument from e.Result and waits on release,
                    // which keeps the overlay up until the test has seen it. Release then lets the
                    // work set the result the completion callback receives.
                    ui.Post(() => assistant.AsyncRun((s, e) =>
                    {
                        workOnUiThread = !ui.Form.InvokeRequired;
                        argument = e.Result;
                        release.WaitOne(10000);
                        e.Result = "done";
                    }, (s, e) =>
                    {
                        afterOnUiThread = !ui.Form.InvokeRequired;
                        result = e.Result;
                    }, () => added = true, "argument"));

                    Assert.True(Ui.WaitFor(() => ui.Get(() => ui.Form.Controls.OfType<ProgressTip>().Any())), "overlay on");
                    release.Set();
                    Assert.True(Ui.WaitFor(() => added && !ui.Get(() => ui.Form.Controls.OfType<ProgressTip>().Any())));
                    // The work must have run off the window thread and the completion on it.
                    Assert.Equal(new object[] { "argument", "done", false, true }, new object[] { argument, result, workOnUiThread, afterOnUiThread });
                }
            }
        }

        [Fact]
        public void MessageDialogShowsCaptionAndReturnsTheButtonPressed()
        {
            Action<Action, string> shows = (show, expected) =>
            {
                var task = Ui.Start(() => { show(); return 0; });
                // A box reads as its caption, a bar, then the message; the two-argument Error puts
                // its first argument in brackets after the caption.
                Assert.StartsWith(expected, Ui.AnswerMessageBox());
                Assert.True(task.Wait(5000));
            };
            shows(() => MessageDialog.Info("i"), "提示信息|i");
            shows(() => MessageDialog.Warn("w"), "警告信息|w");
            shows(() => MessageDialog.Error("e"), "错误信息|e");
            shows(() => MessageDialog.Error("登陆", "e"), "错误信息[登陆]|e");

            var question = Ui.Start(() => MessageDialog.Question("q"));
            // On the question box, button 1 must give Cancel and button 0 must give OK.
            Assert.Equal("确认信息|q", Ui.AnswerMessageBox(1));
            Assert.Equal(DialogResult.Cancel, question.Result);
            question = Ui.Start(() => MessageDialog.Question("q"));
            Ui.AnswerMessageBox(0);
            Assert.Equal(DialogResult.OK, question.Result);
        }

        [Fact]
        public void SpeechVoiceSpeaksWithTheFirstVoiceAtFullVolume()
        {
            // The first read of the log forces Speech's static setup, so the recording espeak-ng
            // is on PATH before anything is spoken. The log is only ever appended to, hence
            // Contains.
            Speech.Spoken();
            SpeechVoice.Speak("张小红");
            Assert.True(Ui.WaitFor(() => Speech.Spoken().Contains("-a 100 -b 1 --stdin|张小红")));
        }

        [Fact]
        public void DosHelperRunsTheCommandAndWaits()
        {
            Speech.Spoken();
            var file = Path.Combine(Path.GetTempPath(), "sylabex-dos-" + Guid.NewGuid().ToString("N") + ".txt");
            // A timeout of 0 must still wait for the command, since the file is read at once. A
            // long command given 20000 ms must complete. sleep 5 given 300 ms must return in under
            // 3 seconds, and an empty command must not throw.
            DosHelper.ExecuteDos("echo hi > " + file, 0);
            Assert.Equal("hi", File.ReadAllText(file).Trim());

            File.Delete(file);
            DosHelper.ExecuteDos("seq 1 100000 && echo done > " + file, 20000);
            Assert.Equal("done", File.ReadAllText(file).Trim());

            var started = DateTime.Now;
            DosHelper.ExecuteDos("sleep 5", 300);
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(3));
            DosHelper.ExecuteDos("", 0);
        }
    }
}
