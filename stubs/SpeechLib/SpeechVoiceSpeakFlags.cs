// Stand-in for the SAPI speech interop (SpeechLib): the flags of SpVoice.Speak that the program
// uses. Compiled into the program together with its own ISpeechObjectTokens.
namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1
    }
}
