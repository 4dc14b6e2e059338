// Part of the speech stand-ins (stubs/Speech, stubs/SpeechLib): runs Debian's espeak-ng program,
// found on PATH, which does the speaking that Windows' speech engine does for the program.
using System.Diagnostics;
using System.IO;
using System.Text;

namespace System.Speech.Synthesis
{
    public static class Espeak
    {
        /// <summary>
        /// Runs espeak-ng with the arguments and the text on its standard input (UTF-8), waits for it
        /// and returns what it printed. Its messages (e.g. about a missing sound device) are dropped.
        /// </summary>
        public static string Run(string arguments, string text)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("espeak-ng", arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            using (Process process = Process.Start(startInfo))
            {
                process.ErrorDataReceived += (sender, e) => { };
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
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
