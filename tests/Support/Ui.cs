using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SylaBex.Tests
{
    /// <summary>
    /// Shows a form on the one window thread of the test process, which runs a message loop as the
    /// program's main thread does (Mono posts background work's completion to the first such thread).
    /// </summary>
    public sealed class Ui : IDisposable
    {
        private static readonly Control Loop = StartLoop();

        public Form Form { get; private set; }

        public Ui(Func<Form> create)
        {
            var shown = new ManualResetEvent(false);
            Loop.Invoke((Action)(() =>
            {
                Form = create();
                Form.Shown += (s, e) => shown.Set();
                Form.Show();
            }));
            Assert(shown.WaitOne(20000), "the window did not show");
        }

        private static Control StartLoop()
        {
            Control loop = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                loop = new Control();
                loop.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return loop;
        }

        /// <summary>
        /// Runs a call on the window thread without waiting for it (it may open a modal box).
        /// </summary>
        public static Task<T> Start<T>(Func<T> call)
        {
            var result = new TaskCompletionSource<T>();
            Loop.BeginInvoke((Action)(() =>
            {
                try
                {
                    result.SetResult(call());
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            }));
            return result.Task;
        }

        public T Get<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        /// <summary>
        /// Queues an action on the window's thread without waiting (a click may open a modal box).
        /// </summary>
        public void Post(Action action)
        {
            Form.BeginInvoke(action);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Get(() => Form.Controls.Find(name, true).First());
        }

        public bool Closed
        {
            get { return Form.IsDisposed; }
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                try
                {
                    if (condition()) return true;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// Waits for a message box, presses its button number <paramref name="button"/> and returns its text.
        /// </summary>
        public static string AnswerMessageBox(int button = 0, int milliseconds = 15000)
        {
            Form box = null;
            Assert(WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, milliseconds), "no message box");
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            string text = (string)box.GetType().GetField("msgbox_text", flags).GetValue(box);
            box.Invoke((Action)(() => ((Button[])box.GetType().GetField("buttons", flags).GetValue(box))[button].PerformClick()));
            return box.Text + "|" + text;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Loop.Invoke((Action)Form.Close);
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new TimeoutException(message);
        }
    }
}
