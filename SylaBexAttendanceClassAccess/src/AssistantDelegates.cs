using System.ComponentModel;

namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 后台执行的操作
    /// </summary>
    public delegate void AsynEventDelegate(object sender, DoWorkEventArgs e);

    /// <summary>
    /// 后台操作完成后在界面线程执行的操作
    /// </summary>
    public delegate void AfterEventDelegate(object sender, RunWorkerCompletedEventArgs e);

    /// <summary>
    /// 完成操作之后追加执行的操作
    /// </summary>
    public delegate void AddEventDelegate();
}
