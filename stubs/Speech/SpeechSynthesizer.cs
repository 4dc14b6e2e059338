// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Mono has no System.Speech): speaks
// through the espeak-ng program found on PATH with the Mandarin voice ("espeak-ng -v cmn"), the
// text passed on its standard input. SpeakAsync returns at once; one background worker speaks
// the queued texts in order, one espeak-ng process at a time, each waited for.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        private readonly BlockingCollection<string> queue = new BlockingCollection<string>();
        private readonly object workerLock = new object();
        private Thread worker;

        public SpeechSynthesizer()
        {
        }

        /// <summary>
        /// Queues the text behind the speech still playing and returns.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException("textToSpeak");

            lock (workerLock)
            {
                if (worker == null)
                {
                    worker = new Thread(Work);
                    worker.Name = "SpeechSynthesizer";
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
            queue.Add(textToSpeak);
        }

        private void Work()
        {
            foreach (string text in queue.GetConsumingEnumerable())
            {
                try
                {
                    Speak(text);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("espeak-ng failed: " + ex.Message);
                }
            }
        }

        private static void Speak(string text)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "espeak-ng";
            startInfo.Arguments = "-v cmn -b 1 --stdin";
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            using (Process process = new Process())
            {
                process.StartInfo = startInfo;
                // Messages (e.g. about a missing sound device) are read and dropped.
                process.OutputDataReceived += (sender, e) => { };
                process.ErrorDataReceived += (sender, e) => { };
                process.Start();
                process.BeginOutputReadLine();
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
                process.WaitForExit();
            }
        }
    }
}
