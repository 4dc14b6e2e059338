/*
 * Starts the application as a single running copy. Main counts processes with this process's name,
 * and if it finds only itself it shows the login dialog and, on OK, runs the main window. When
 * another copy exists it asks whether to restart. On OK it kills every other process of that name
 * and then follows the same login-then-main-window sequence.
 */
using System;
using System.Windows.Forms;
using SylaBex.Attendance.Screen.View;

namespace SylaBex.AttendanceClassAccess
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //判断重复运行
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length < 2)
            {
                // Both settings must come before the first window is created, which is why they
                // precede LoginView.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                LoginView loginView = new LoginView();
                if (loginView.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new MainView());
                }
            }
            else
            {
                DialogResult dr = MessageBox.Show("程序已运行，是否关闭当前程序重新运行？", "信息", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    try
                    {
                        foreach (System.Diagnostics.Process oP in System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName))
                        {
                            // The current process matches the name too, so its own Id is skipped.
                            if (oP.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                            {
                                oP.Kill();
                            }
                        }
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        LoginView loginView = new LoginView();
                        if (loginView.ShowDialog() == DialogResult.OK)
                        {
                            Application.Run(new MainView());
                        }
                    }
                    catch (Exception ex)
                    {
                        // A refused Kill or an exception from either view ends here as a message
                        // box.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
    }
}
