/*
 * Reads text aloud through one shared SAPI SpVoice. The first Speak call picks the first voice
 * GetVoices returns and sets the volume to 100. Every call then queues its text asynchronously and
 * returns without waiting for speech to end.
 */
using SpeechLib;

namespace SylaBex.AttendanceClassAccess
{
    public class SpeechVoice
    {

        static SpVoice voice = new SpVoice();
        private static bool isInit = false;

        /// <summary>
        /// 文语转换
        /// </summary>
        /// <param name="str"></param>
        public static void Speak(string str)
        {
            if (!isInit)
            {
                init();
            }
            //语音读出文本
            voice.Speak(str, SpeechVoiceSpeakFlags.SVSFlagsAsync);
        }

        //语音控件初始化
        private static void init()
        {
            voice.Voice = voice.GetVoices(string.Empty, string.Empty).Item(0);
            voice.Volume = 100;
            isInit = true;
        }


    }
}
