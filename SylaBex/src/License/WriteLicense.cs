/*
 * Stores a license string as ASCII bytes in SylaBex.Lic in the application directory;
 * FileMode.Create replaces any earlier file.
 */
using System.Text;
using System.Management;
using Microsoft.Win32;
using SylaBex;

namespace SylaBex.License
{
    public class WriteLicense
    {
        public static void License(string license)
        {
            string path = DirectoryUtil.GetAppDirectory() + "SylaBex.Lic";

            System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
            byte[] data = System.Text.Encoding.ASCII.GetBytes(license);
            fs.Write(data, 0, data.Length);
            fs.Close();
        }
    }
}
