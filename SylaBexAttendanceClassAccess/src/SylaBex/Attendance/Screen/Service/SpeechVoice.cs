/*
 * Wraps one shared SpeechSynthesizer behind a lazily created singleton, and Speak passes text to
 * it without waiting for the speech to finish.
 */
using System.Speech.Synthesis;

namespace SylaBex.Attendance.Screen.Service
{
    public class SpeechVoice
    {
        private static SpeechSynthesizer speech = null;
        private static object obj = new object();
        private static SpeechVoice instance = null;

        public static SpeechVoice Instance
        {
            get 
            { 
                if(instance == null)
                {
                    lock(obj)
                    {
                        if(instance == null)
                        {
                            instance = new SpeechVoice();
                        }
                    }
                }

                return instance; 
            }
        }

        public void Speak(string content)
        {
            // SpeakAsync returns at once, and the speaking goes on in the background.
            speech.SpeakAsync(content);
        }

        private SpeechVoice()
        {
            // The synthesizer is created here, and the Instance getter runs this constructor at
            // most once.
            speech = new SpeechSynthesizer();
        }
    }
}
