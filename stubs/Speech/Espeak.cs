// Part of the speech stand-ins (stubs/Speech, stubs/SpeechLib): runs Debian's espeak-ng program,
// found on PATH, which does the speaking that Windows' speech engine does for the program. Each
// Espeak speaks what it is given in order, one espeak-ng process at a time, on one background worker.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class Espeak
    {
        private class Utterance
        {
            public string Arguments;
            public string Text;
            public ManualResetEvent Done = new ManualResetEvent(false);
        }

        private readonly BlockingCollection<Utterance> queue = new BlockingCollection<Utterance>();
        private readonly object workerLock = new object();
        private Thread worker;

        /// <summary>
        /// Queues the text behind the speech still playing and returns at once; the handle is set
        /// once the text has been spoken.
        /// </summary>
        public WaitHandle Speak(string arguments, string text)
        {
            Utterance utterance = new Utterance();
            utterance.Arguments = arguments;
            utterance.Text = text;
            lock (workerLock)
            {
                if (worker == null)
                {
                    worker = new Thread(Work);
                    worker.Name = "espeak-ng";
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
            queue.Add(utterance);
            return utterance.Done;
        }

        private void Work()
        {
            foreach (Utterance utterance in queue.GetConsumingEnumerable())
            {
                try
                {
                    Run(utterance.Arguments, utterance.Text);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("espeak-ng failed: " + ex.Message);
                }
                utterance.Done.Set();
            }
        }

        /// <summary>
        /// Runs espeak-ng with the arguments and the text on its standard input (UTF-8), waits for it
        /// and returns what it printed. Its messages (e.g. about a missing sound device) are dropped.
        /// </summary>
        public static string Run(string arguments, string text)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("espeak-ng", arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            using (Process process = Process.Start(startInfo))
            {
                process.ErrorDataReceived += (sender, e) => { };
                process.BeginErrorReadLine();
                byte[] bytes = new UTF8Encoding(false).GetBytes(text + "\n");
                try
                {
                    Stream input = process.StandardInput.BaseStream;
                    input.Write(bytes, 0, bytes.Length);
                    input.Close();
                }
                catch (IOException)
                {
                    // The process ended without reading all of its input.
                }
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
