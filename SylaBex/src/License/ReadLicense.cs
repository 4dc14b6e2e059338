/*
 * Reads the license file SylaBex.Lic from the application directory as GB2312 text; LPath gives
 * its path, or null when the file is absent.
 */
using System;
using System.Text;
using System.IO;

namespace SylaBex.License
{
    public class ReadLicense
    {
        public static string LicenseSerial()
        {
            return ReadPath();
        }

        private static String ReadPath()
        {
            string result = "";
            // The whole file text is returned, or null when no file exists.
            if (LPath() != null)
            {
                StreamReader sr = new StreamReader(LPath(), Encoding.GetEncoding("gb2312"));
                result = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                return result;
            }
            return null;
        }

        public static String LPath()
        {
            String path = DirectoryUtil.GetAppDirectory() + "SylaBex.Lic";
            //如果证书文件不存在
            if (!File.Exists(path)) return null;
            return path;
        }

        public static string LastAccessTime()
        {
            // LPath returns null when the file is missing, and FileInfo then throws
            // ArgumentNullException.
            FileInfo info = new FileInfo(LPath());
            return info.LastAccessTime.ToString();
        }
    }
}
