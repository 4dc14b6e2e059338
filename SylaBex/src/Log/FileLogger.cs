/*
 * Appends timestamped log lines to one file per day, named by the date, in a log directory. Each
 * public level method formats a line, then opens the file, writes and closes it again, so no file
 * handle stays open between calls. isReady carries whether the latest open succeeded from openFile
 * to writeLog and closeFile.
 */
using System;
using System.IO;

namespace SylaBex.Log
{
    /// <summary>
    /// 文件日志类
    /// </summary>
    public class FileLogger
    {
        /// <summary>  
        /// The file writer will used to write to the log file  
        /// </summary>
        private StreamWriter logwriter;
        private string _dirName = DirectoryUtil.GetAppDirectory() + "Log";
        private bool isReady = false;

        public FileLogger()
        {
        }

        /// <summary>
        /// The given directory goes through DirectoryUtil.EnsureFileDirExist before use; the
        /// default directory is set without that call.
        /// </summary>
        public FileLogger(string dirName)
        {
            DirectoryUtil.EnsureFileDirExist(dirName);
            _dirName = dirName;
        }


        /// <summary>  
        /// Open the file and create it if it doesn’t exist  
        /// </summary>   
        private void openFile()
        {
            try
            {
                // File.AppendText creates the file when missing and appends otherwise; any
                // failure, such as a missing directory, leaves isReady false.
                String tmpPath = Path.Combine(_dirName, DateTime.Now.ToString("yyyy-MM-dd") + ".log");
                logwriter = File.AppendText(tmpPath);
                isReady = true;
            }
            catch
            {
                isReady = false;
            }
        }

        /// <summary>  
        /// Close the file  
        /// </summary>     
        private void closeFile()
        {
            if (isReady)
            {
                try
                {
                    logwriter.Flush();
                    logwriter.Close();
                }
                catch
                {
                }
            }
        }
        private void writeLog(string msg)
        {
            if (isReady)
            {
                logwriter.WriteLine(msg);
            }
            else
            {
                // When the file could not be opened the message itself is dropped and only this
                // fixed error line goes to the console.
                Console.WriteLine("Error Cannot write to log file.");
            }

        }

        private void WriteLine(string type, string message)
        {
            String formatDate = DateTime.Now.ToString("yyyy-MM-dd @ HH:mm:ss");
            // Each line reads as the date, " @ ", the time, the level name, then "==>" and the
            // message.
            string logMsg = String.Format("{0} {1} ==>{2}", formatDate, type, message);
            openFile();
            writeLog(logMsg);
            closeFile();
        }

        #region ILog Members 
        public void Debug(string message)
        {
            WriteLine("Debug", message.ToString());
        }

        public void Info(string message)
        {
            WriteLine("Info", message.ToString());
        }

        public void Warn(string message)
        {
            WriteLine("Warn", message.ToString());
        }

        public void Error(string message)
        {
            WriteLine("Error", message.ToString());
        }

        public void Fatal(string message)
        {
            WriteLine("Fatal", message.ToString());
        }

        #endregion
    }
}
