// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Mono has no System.Speech): speaks
// through the espeak-ng program found on PATH with the Mandarin voice ("espeak-ng -v cmn"), the
// text passed on its standard input. SpeakAsync returns at once; one background worker speaks
// the queued texts in order, one espeak-ng process at a time, each waited for.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        private readonly Espeak espeak = new Espeak();

        public SpeechSynthesizer()
        {
        }

        /// <summary>
        /// Queues the text behind the speech still playing and returns.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException("textToSpeak");
            espeak.Speak("-v cmn -b 1 --stdin", textToSpeak);
        }
    }
}
