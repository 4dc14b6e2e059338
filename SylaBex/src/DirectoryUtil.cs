/*
 * Static helpers that return the application base directory ending in a separator and create a
 * directory when absent.
 */
using System;
using System.IO;

namespace SylaBex
{
    /// <summary>
    /// 目录常用方法
    /// </summary>
    public sealed class DirectoryUtil
    {
        /// <summary>
        /// 程序所在目录，以分隔符结尾
        /// </summary>
        public static string GetAppDirectory()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Adds the separator only if missing: C:\App becomes C:\App\, while C:\App\ stays as
            // is.
            if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString())) dir += Path.DirectorySeparatorChar;
            return dir;
        }

        /// <summary>
        /// 目录不存在时创建
        /// </summary>
        public static void EnsureFileDirExist(string dir)
        {
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
        }
    }
}
