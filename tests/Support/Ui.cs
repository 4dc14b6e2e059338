using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SylaBex.Tests
{
    /// <summary>
    /// Runs a form on its own thread with a message loop, as Application.Run does in the program.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        private readonly Thread thread;

        public Form Form { get; private set; }

        public Ui(Func<Form> create)
        {
            var shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                Form = create();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert(shown.WaitOne(20000), "the window did not show");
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
            get { return !thread.IsAlive; }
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
            if (thread.IsAlive)
            {
                try
                {
                    Post(Form.Close);
                }
                catch (Exception)
                {
                }
                thread.Join(5000);
            }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new TimeoutException(message);
        }
    }
}
