// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Mono has no System.Speech): speaks
// through the espeak-ng program found on PATH with the Mandarin voice ("espeak-ng -v cmn"), the
// text passed on its standard input. SpeakAsync returns at once; one background worker speaks
// the queued texts in order, one espeak-ng process at a time, each waited for.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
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
            Espeak.Run("-v cmn -b 1 --stdin", text);
        }
    }
}
