/*
 * Runs the file logger, registry helpers, licence checks and StringVal.GetBody against the real
 * file system and registry, and cleans up whatever each test creates.
 */
using System;
using System.IO;
using Microsoft.Win32;
using SylaBex.License;
using SylaBex.Log;
using Xunit;

namespace SylaBex.Tests
{
    public class SystemTests
    {
        [Fact]
        public void FileLogger_AppendsDatedLines()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sylabex-log-" + Guid.NewGuid().ToString("N"));
            try
            {
                var log = new FileLogger(dir);
                log.Info("hello");
                log.Error("oops");
                // The log file is named by the current day plus ".log", with one line per call,
                // each ending in the level, " ==>" and the message.
                string[] lines = File.ReadAllLines(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(" Info ==>hello", lines[0]);
                Assert.EndsWith(" Error ==>oops", lines[1]);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Registry_WriteThenRead()
        {
            const string sub = "SylaBex.Tests.Registry";
            try
            {
                RegisterHelper.WriteRegedit(sub, "v", "42");
                Assert.Equal("42", RegisterHelper.getValueRegEdit(sub, "v"));
                // A value that does not exist reads back as an empty string, not null.
                Assert.Equal("", RegisterHelper.getValueRegEdit(sub, "missing"));
            }
            finally
            {
                // The subtree is deleted with throwOnMissingSubKey false, so cleanup also succeeds
                // when the write never happened.
                using (RegistryKey sw = Registry.LocalMachine.OpenSubKey("SOFTWARE", true))
                    if (sw != null) sw.DeleteSubKeyTree(sub, false);
            }
        }

        [Fact]
        public void NoLicenceFile_ChecksFail()
        {
            // These expect a machine with no licence file, so each licence check fails.
            Assert.Null(ReadLicense.LPath());
            Assert.False(File.Exists(RegisterHelper.GetLicPath()));
            Assert.Equal("", RegisterHelper.GetRegisterLicense(true));
            Assert.False(Check.CollectiveCheck("SylaBex"));
            Assert.False(Check.CheckHardWare());
        }

        [Fact]
        public void LicenseMgr_GetLicenseEncryptsBaseBoard()
        {
            string lic = LicenseMgr.GetLicense();
            Assert.False(string.IsNullOrEmpty(lic));
            // The licence is TripleDES text with LicenseKey.Key as both key and IV, and it
            // decrypts to markup that opens with a BaseBoard element.
            Assert.StartsWith("<BaseBoard>", StringTool.TripleDESDecrypt64(LicenseKey.Key, LicenseKey.Key, lic));
        }

        /// <summary>
        /// The first marker pair is used and the result trimmed; inStart or inEnd keeps that
        /// marker, and a missing start or end marker gives the fixed fallback string.
        /// </summary>
        [Theory]
        [InlineData(" <a> x </a><a>y</a> ", false, false, "x")]
        [InlineData("<a> x </a>", true, false, "<a> x")]
        [InlineData("<a> x </a>", false, true, "x </a>")]
        [InlineData("<a>x", false, false, "$空值")]
        [InlineData("x</a>", false, false, "$空值")]
        public void StringVal_GetBody(string page, bool inStart, bool inEnd, string expected)
        {
            Assert.Equal(expected, StringVal.GetBody(page, "<a>", "</a>", inStart, inEnd));
        }
    }
}
