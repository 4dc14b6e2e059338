// Stand-in for the SAPI speech interop (SpeechLib): the voice list SpVoice.GetVoices returns, a
// managed implementation of the program's ISpeechObjectTokens. It holds the Mandarin voices that
// "espeak-ng --voices=cmn" reports, in that order ("cmn" first); it is empty when espeak-ng is
// missing or reports none. Compiled into the program together with its own ISpeechObjectTokens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Speech.Synthesis;

namespace SpeechLib
{
    public class SpObjectTokenList : ISpeechObjectTokens
    {
        private readonly List<SpObjectToken> tokens;

        public SpObjectTokenList(IEnumerable<SpObjectToken> tokens)
        {
            this.tokens = new List<SpObjectToken>(tokens);
        }

        public int Count
        {
            get { return tokens.Count; }
        }

        /// <summary>
        /// The voice at Index; throws ArgumentOutOfRangeException when there is none.
        /// </summary>
        public SpObjectToken Item(int Index)
        {
            return tokens[Index];
        }

        public IEnumerator GetEnumerator()
        {
            return tokens.GetEnumerator();
        }

        /// <summary>
        /// Asks espeak-ng for its Mandarin voices; the Language column of each listed voice is its
        /// id.
        /// </summary>
        internal static SpObjectTokenList FromEspeak()
        {
            List<SpObjectToken> found = new List<SpObjectToken>();
            string listing;
            try
            {
                listing = Espeak.Run("--voices=cmn", null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("espeak-ng --voices failed: " + ex.Message);
                return new SpObjectTokenList(found);
            }

            List<string> ids = new List<string>();
            foreach (string line in listing.Split('\n'))
            {
                string[] columns = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (columns.Length < 2 || columns[0] == "Pty" || ids.Contains(columns[1])) continue;
                ids.Add(columns[1]);
            }
            // "cmn" itself, the plain Mandarin voice, goes first.
            if (ids.Remove("cmn"))
                ids.Insert(0, "cmn");
            foreach (string id in ids)
                found.Add(new SpObjectToken(id));
            return new SpObjectTokenList(found);
        }
    }
}
