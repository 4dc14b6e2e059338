using System;
using System.IO;

namespace SylaBex.Tests
{
    /// <summary>
    /// Puts a recording espeak-ng first on PATH: it writes what it is asked to speak to a log
    /// (voice listings go on to the real one). Also puts stubs/ (cmd.exe) on PATH.
    /// </summary>
    public static class Speech
    {
        public static readonly string Log = Path.Combine(Path.GetTempPath(), "sylabex-speech-" + Guid.NewGuid().ToString("N") + ".log");

        static Speech()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sylabex-bin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var script = Path.Combine(dir, "espeak-ng");
            File.WriteAllText(script, "#!/bin/sh\ncase \"$*\" in *--voices*) PATH=${PATH#*:} exec espeak-ng \"$@\";; esac\n"
                + "printf '%s|' \"$*\" >> '" + Log + "'; cat >> '" + Log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", dir + ":" + stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.WriteAllText(Log, "");
        }

        public static string Spoken()
        {
            return File.ReadAllText(Log);
        }
    }
}
