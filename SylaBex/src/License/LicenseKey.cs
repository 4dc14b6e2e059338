/*
 * Holds one public, static and writable key string that any code can read or replace.
 */
namespace SylaBex.License
{
    public class LicenseKey
    {
        public static string Key = "YOUR_LICENSE_KEY";
    }
}
