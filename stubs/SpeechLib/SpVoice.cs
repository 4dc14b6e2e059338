// Stand-in for the SAPI speech interop (SpeechLib): SpVoice speaks through the espeak-ng program
// found on PATH ("espeak-ng -v <Voice.Id> -a <Volume>", the text on its standard input). One
// background worker speaks in order, one espeak-ng process at a time, each waited for; an async
// Speak returns at once, any other Speak waits until its own text has been spoken. Compiled into
// the program together with its own ISpeechObjectTokens.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Speech.Synthesis;
using System.Threading;

namespace SpeechLib
{
    public class SpVoice
    {
        private class Utterance
        {
            public string Text;
            public string VoiceId;
            public int Amplitude;
            public ManualResetEvent Done = new ManualResetEvent(false);
        }

        private readonly BlockingCollection<Utterance> queue = new BlockingCollection<Utterance>();
        private readonly object workerLock = new object();
        private Thread worker;
        private int volume = 100;
        private int streamNumber;

        public SpVoice()
        {
        }

        /// <summary>
        /// The voice spoken with; null means Mandarin ("cmn").
        /// </summary>
        public SpObjectToken Voice { get; set; }

        /// <summary>
        /// 0 to 100 (values outside are clamped); passed to espeak-ng as its amplitude, where 100
        /// is its normal loudness.
        /// </summary>
        public int Volume
        {
            get { return volume; }
            set { volume = Math.Max(0, Math.Min(100, value)); }
        }

        /// <summary>
        /// The Mandarin voices espeak-ng has; the attributes are ignored.
        /// </summary>
        public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
        {
            return SpObjectTokenList.FromEspeak();
        }

        /// <summary>
        /// Queues the text behind earlier speech. With SVSFlagsAsync returns at once, otherwise
        /// when the text has been spoken. Returns the number of this utterance (1, 2, ...).
        /// </summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            Utterance utterance = new Utterance();
            utterance.Text = Text ?? string.Empty;
            utterance.VoiceId = Voice != null && !string.IsNullOrEmpty(Voice.Id) ? Voice.Id : "cmn";
            utterance.Amplitude = volume;

            lock (workerLock)
            {
                if (worker == null)
                {
                    worker = new Thread(Work);
                    worker.Name = "SpVoice";
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
            int number = Interlocked.Increment(ref streamNumber);
            queue.Add(utterance);

            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
                utterance.Done.WaitOne();
            return number;
        }

        private void Work()
        {
            foreach (Utterance utterance in queue.GetConsumingEnumerable())
            {
                try
                {
                    Run(utterance);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("espeak-ng failed: " + ex.Message);
                }
                utterance.Done.Set();
            }
        }

        private static void Run(Utterance utterance)
        {
            Espeak.Run("-v \"" + utterance.VoiceId.Replace("\"", string.Empty) + "\" -a " + utterance.Amplitude + " -b 1 --stdin", utterance.Text);
        }
    }
}
