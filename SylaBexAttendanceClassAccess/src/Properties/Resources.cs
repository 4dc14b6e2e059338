/*
 * Loads the loading.png manifest resource into one shared Bitmap on the first read of loading, and
 * returns that same instance on later reads.
 */
using System.Drawing;

namespace SylaBex.AttendanceClassAccess.Properties
{
    /// <summary>
    /// 程序的图片资源（loading 为空白占位图）
    /// </summary>
    internal class Resources
    {
        private static Bitmap loadingImage;

        internal static Bitmap loading
        {
            get
            {
                if (loadingImage == null)
                    loadingImage = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("SylaBex.AttendanceClassAccess.Properties.loading.png"));
                return loadingImage;
            }
        }
    }
}
