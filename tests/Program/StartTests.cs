/*
 * Starts the built program twice as separate processes. The second copy must ask the user and,
 * once confirmed, end the first while it keeps running itself. Each copy is launched through a
 * copy of the mono binary named SylaBexAttendanceClassAccess, and xdotool finds windows by name
 * and sends keys.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// Program.Main as a user starts it twice: the second copy asks 程序已运行… and, on OK, ends the first.
    /// Runs the exe through a copy of mono named after the program, as start.sh does.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Runs a command to completion and returns its trimmed standard output, which is empty
        /// when the command printed nothing.
        /// </summary>
        private static string Run(string file, string arguments)
        {
            var start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            var process = Process.Start(start);
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output.Trim();
        }

        private static Process StartProgram(string dir)
        {
            return Process.Start(new ProcessStartInfo(Path.Combine(dir, "SylaBexAttendanceClassAccess"), "SylaBexAttendanceClassAccess.exe") { UseShellExecute = false, WorkingDirectory = dir });
        }

        [Fact]
        public void SecondStartAsksAndReplacesTheFirst()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // command -v prints mono's path. That binary is copied under the program's name and
            // made executable.
            File.Copy(Run("sh", "-c \"command -v mono\""), Path.Combine(dir, "SylaBexAttendanceClassAccess"), true);
            Run("chmod", "+x " + Path.Combine(dir, "SylaBexAttendanceClassAccess"));
            Process first = StartProgram(dir), second = null;
            try
            {
                // Waits up to 20 seconds for a window whose name matches IP, then for the second
                // copy's box with a Cancel button. After Return is pressed, the first process must
                // exit and the second must still be running.
                Assert.NotEqual("", Run("timeout", "20 xdotool search --sync --name IP"));
                second = StartProgram(dir);
                Assert.NotEqual("", Run("timeout", "20 xdotool search --sync --name ^Cancel$"));
                Run("xdotool", "key Return");
                Assert.True(first.WaitForExit(10000));
                Assert.False(second.WaitForExit(2000));
            }
            finally
            {
                // Kills whichever process is still running, so a failed run leaves none behind.
                foreach (var process in new[] { first, second })
                    if (process != null && !process.HasExited) process.Kill();
            }
        }
    }
}
