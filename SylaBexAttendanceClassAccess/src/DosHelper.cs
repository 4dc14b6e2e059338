using System;
using System.Diagnostics;
using System.IO.Ports;

namespace SylaBex.AttendanceClassAccess
{
    public class DosHelper
    {
        /// <summary>
        /// 执行cmd命令
        /// </summary>
        /// <param name="dosCommand">The dos command.</param>
        /// <param name="milliseconds">The milliseconds.</param>
        public static void ExecuteDos(string dosCommand, int milliseconds)
        {
            if (dosCommand != null && dosCommand != "")
            {
                Process process = new Process();//创建进程对象
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "cmd.exe";//设定需要执行的命令
                startInfo.Arguments = "/C " + dosCommand;//“/C”表示执行完命令后马上退出
                startInfo.UseShellExecute = false;//不使用系统外壳程序启动
                startInfo.RedirectStandardInput = false;//不重定向输入
                // Output is redirected and drained in the background, so a command writing more
                // than the pipe buffer does not block.
                startInfo.RedirectStandardOutput = true; //重定向输出
                startInfo.CreateNoWindow = true;//不创建窗口
                startInfo.WorkingDirectory = Environment.SystemDirectory;
                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())//开始进程
                    {
                        process.BeginOutputReadLine();
                        if (milliseconds == 0)
                        {
                            process.WaitForExit();//这里无限等待进程结束
                        }
                        else
                        {
                            process.WaitForExit(milliseconds); //等待进程结束，等待时间为指定的毫秒
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (process != null)
                        process.Close();
                }
            }
        }
    }
}
