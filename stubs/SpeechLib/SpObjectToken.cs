// Stand-in for the SAPI speech interop (SpeechLib): a voice token. Its Id is the name of an
// espeak-ng voice (what "espeak-ng -v" takes), e.g. "cmn" for Mandarin. Compiled into the program
// together with its own ISpeechObjectTokens.
namespace SpeechLib
{
    public class SpObjectToken
    {
        public SpObjectToken(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
