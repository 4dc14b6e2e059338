/*
 * Keeps string settings under the LocalMachine SOFTWARE registry key and manages a sylabex.lic
 * file holding a comma-separated list of licenses encrypted by StringTool.TripleDESEncrypt64. The
 * registry helpers get their subkey from GetPathRegistry, which creates it when missing, and close
 * it themselves. License file paths come from the application directory: GetLicPath points one
 * level up, and FindLicPath also tries two levels up. GetRegisterLicense and WriteRegisterLicense
 * use the first path; FindRegisterLicense uses the second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace SylaBex
{
    public class RegisterHelper
    {
        //获得系统注册表
        public static RegistryKey GetPathRegistry(string path)
        {
            // SOFTWARE is opened writable, so the subkey opened or created under it can be both
            // read and written.
            RegistryKey SOFTWARE = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey SubPath = SOFTWARE.OpenSubKey(path, true);

            //判断项否存在，如果不存在则创建
            if (SubPath == null)
            {
                try
                {
                    // If creation fails, the exception is swallowed and null is returned.
                    SubPath = SOFTWARE.CreateSubKey(path);
                }
                catch (Exception)
                {

                }
            }

            // Only the parent key is closed here; callers own and close the returned subkey.
            SOFTWARE.Close();

            return SubPath;
        }

        //写值
        public static void WriteRegedit(string path, string name, string value)
        {
            RegistryKey SoftPath = GetPathRegistry(path);

            // DeleteSubKey removes a subkey of that name, not a value, and with false it does
            // nothing when none exists; SetValue then stores the string, replacing a value of the
            // same name.
            try
            {
                //首先删除同名的子项
                SoftPath.DeleteSubKey(name, false);

                //设置值
                SoftPath.SetValue(name, value);
            }
            catch
            {

            }
            SoftPath.Close();
        }

        //读值
        public static string getValueRegEdit(string path, string name)
        {
            string strCounts;

            RegistryKey pathRegistry = GetPathRegistry(path);

            try
            {
                Object obj = pathRegistry.GetValue(name);

                // A missing value or a read error gives an empty string rather than null.
                if (obj == null)
                {
                    strCounts = "";
                }
                else
                {
                    strCounts = obj.ToString();
                }
            }
            catch (Exception)
            {
                strCounts = "";
            }

            pathRegistry.Close();
            return strCounts;
        }

        //写DES加密序列号到clsoft.lic
        public static void WriteRegisterLicense(string license)
        {
            // The raw, still encrypted list is read so entries can be compared in encrypted form.
            string olRegContent = GetRegisterLicense(false);

            bool flag = true;

            if (!olRegContent.Trim().Equals(""))
            {
                string[] ArryListDES = olRegContent.Trim().Split(new char[] { ',' });

                foreach (string item in ArryListDES)
                {
                    // This duplicate test holds only if StringTool.TripleDESEncrypt64 returns the
                    // same text for the same license every time.
                    if (item.Equals(StringTool.TripleDESEncrypt64(license)))
                    {
                        flag = false;
                        break;
                    }
                }
            }

            if (flag)
            {
                FileStream fs = new FileStream(GetLicPath(), FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
                using (fs)
                {
                    StreamWriter wr = new StreamWriter(fs);
                    // The file is opened without truncation and written from its start; the new
                    // text begins with the old contents and is longer, so the file becomes the old
                    // list plus the new entry and a trailing comma.
                    wr.Write(olRegContent + StringTool.TripleDESEncrypt64(license) + ",");
                    wr.Close();
                    fs.Close();
                }
            }
        }

        //从程序目录读取序列号
        public static string GetRegisterLicense(bool isDecrypt)
        {

            if (!LicIsExists()) return "";

            FileStream fs = new FileStream(GetLicPath(), FileMode.Open, FileAccess.Read, FileShare.None);
            StreamReader sr = new StreamReader(fs);
            StringBuilder contents = new StringBuilder();
            if (isDecrypt)
            {
                // Only the first line is read; each comma-separated entry is decrypted and
                // re-joined with commas, so the result ends with a comma.
                string[] ArryListDES = sr.ReadLine().Split(new char[] { ',' });

                foreach (string item in ArryListDES)
                {
                    contents.Append(StringTool.TripleDESDecrypt64(item) + ",");
                }

            }
            else
            {
                contents.Append(sr.ReadLine());
            }
            fs.Close();
            sr.Close();

            return contents.ToString();
        }

        //从上级目录读取序列号
        public static string FindRegisterLicense(bool isDecrypt)
        {
            // Same steps as GetRegisterLicense, applied to the file that FindLicPath finds.
            if (!FindLicIsExists()) return "";

            FileStream fs = new FileStream(FindLicPath(), FileMode.Open, FileAccess.Read, FileShare.None);
            StreamReader sr = new StreamReader(fs);
            StringBuilder contents = new StringBuilder();
            if (isDecrypt)
            {
                string[] ArryListDES = sr.ReadLine().Split(new char[] { ',' });

                foreach (string item in ArryListDES)
                {
                    contents.Append(StringTool.TripleDESDecrypt64(item) + ",");
                }
            }
            else
            {
                contents.Append(sr.ReadLine());
            }

            fs.Close();
            sr.Close();

            return contents.ToString();
        }

        //检查程度目录是否存在
        public static bool LicIsExists()
        {
            try
            {
                // Any exception while building or testing the path counts as no file.
                if (System.IO.File.Exists(GetLicPath()) == true)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        //检查上级目录是否存在
        public static bool FindLicIsExists()
        {
            try
            {
                if (System.IO.File.Exists(FindLicPath()) == true)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        //返回程序文件
        public static string GetLicPath()
        {
            // Expects the directory text to end with a separator: for C:\App\bin\ the last
            // character is dropped and the text is cut after the remaining last backslash, giving
            // C:\App\sylabex.lic in the parent directory.
            string strCurDir = DirectoryUtil.GetAppDirectory();
            strCurDir = strCurDir.Remove(strCurDir.Length - 1);
            strCurDir = strCurDir.Substring(0, strCurDir.LastIndexOf('\\') + 1);

            string strLicPath = strCurDir + "sylabex.lic";

            return strLicPath;
        }

        //返回上级目录
        public static string FindLicPath()
        {
            string strCurDir = DirectoryUtil.GetAppDirectory();

            //从程序文件目录
            strCurDir = strCurDir.Remove(strCurDir.Length - 1);
            strCurDir = strCurDir.Substring(0, strCurDir.LastIndexOf('\\') + 1);
            string strLicPath = strCurDir + "sylabex.lic";

            // The first candidate is the parent of the application directory, as in GetLicPath.
            if (System.IO.File.Exists(strLicPath)) return strLicPath;

            //从上级目录
            strCurDir = strCurDir.Remove(strCurDir.Length - 1);
            // Cuts one more level, so for C:\App\bin\ this second try is C:\sylabex.lic.
            strCurDir = strCurDir.Substring(0, strCurDir.LastIndexOf('\\') + 1);
            strLicPath = strCurDir + "sylabex.lic";

            if (System.IO.File.Exists(strLicPath)) return strLicPath;

            // An empty result makes FindLicIsExists return false, since File.Exists returns false
            // for an empty path.
            return "";
        }
    }
}
