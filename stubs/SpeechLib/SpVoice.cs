// Stand-in for the SAPI speech interop (SpeechLib): SpVoice speaks through the espeak-ng program
// found on PATH ("espeak-ng -v <Voice.Id> -a <Volume>", the text on its standard input). One
// background worker speaks in order, one espeak-ng process at a time, each waited for; an async
// Speak returns at once, any other Speak waits until its own text has been spoken. Compiled into
// the program together with its own ISpeechObjectTokens.
using System;
using System.Speech.Synthesis;
using System.Threading;

namespace SpeechLib
{
    public class SpVoice
    {
        private readonly Espeak espeak = new Espeak();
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
            string voiceId = Voice != null && !string.IsNullOrEmpty(Voice.Id) ? Voice.Id : "cmn";
            int number = Interlocked.Increment(ref streamNumber);
            WaitHandle done = espeak.Speak("-v \"" + voiceId.Replace("\"", string.Empty) + "\" -a " + volume + " -b 1 --stdin", Text ?? string.Empty);

            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
                done.WaitOne();
            return number;
        }
    }
}
