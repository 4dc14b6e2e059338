/*
 * A single process-wide logger is created in a static field, and its constructor reads the isdebug
 * and iserror switches from config\base\log.xml under the application directory. Debugger and
 * Error write only when their switch is "1", and each call opens a FileLogger on the Log/Debug or
 * Log/Error path.
 */
using SylaBex.Log;
using System.Diagnostics;
using System.Xml;
namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 日志管理器
    /// </summary>
    public class LogMgr
    {
        private LogMgr()
        {
            LoadSet();
        }
        public static LogMgr Instance
        {
            get
            {
                return m_instance;
            }
        }
        public void LoadSet()
        {
            var doc = new XmlDocument();
            doc.Load(DirectoryUtil.GetAppDirectory() + "config\\base\\log.xml"); //公用
            // Both nodes must exist; a missing node makes SelectSingleNode return null, and
            // reading InnerText then fails.
            isdebug = doc.SelectSingleNode("//isdebug").InnerText;
            iserror = doc.SelectSingleNode("//iserror").InnerText;
        }
        /// <summary>
        /// Instance field initializers run before the constructor body, so LoadSet replaces these
        /// defaults whenever the file loads.
        /// </summary>
        private string isdebug = "0";
        private string iserror = "1";

        //记录调用信息
        public void Debugger(string str)
        {
            if (isdebug != "1") return;
            debuglog = new FileLogger(debugpath);
           
            debuglog.Debug(str);
        }
        public void Error(string req, string err)
        {
            if (iserror != "1") return;
            errlog = new FileLogger(errpath);          
            errlog.Error("请求:" + req);
            errlog.Error("返回:" + err);
        }

        FileLogger debuglog = null;
        FileLogger errlog = null;
        //记录调用的文件路径
        string debugpath = DirectoryUtil.GetAppDirectory() + "Log/Debug";
        string errpath = DirectoryUtil.GetAppDirectory() + "Log/Error";
        //设为私有，类自身创建实例
        private static LogMgr m_instance = new LogMgr();
    }
}
