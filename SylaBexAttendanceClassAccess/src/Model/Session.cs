/*
 * Three static fields, each null until assigned, are shared by any code in the process.
 */
namespace SylaBex.AttendanceClassAccess.Model
{
    /// <summary>
    /// 用于保存程序运行期间需要的变量
    /// </summary>
    public static class Session
    {
        public static string CurrentClassId = null;
        public static string CurrentClassName = null;
        public static string AttAddress = null;
    }
}
