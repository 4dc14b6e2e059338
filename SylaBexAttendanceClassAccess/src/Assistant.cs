/*
 * Runs a caller's work delegate on a BackgroundWorker while the owning view shows its progress
 * indicator, then passes the result to a completion delegate. AsyncRun stores the delegates and
 * argument in fields, subscribes both handlers and starts the worker. AsynEvent runs the work on
 * the worker thread. AfterEvent runs on completion, unsubscribes the handlers and turns the
 * progress indicator off.
 */
using System.ComponentModel;
using SylaBex.AttendanceClassAccess.View;
using System.Windows.Forms;

namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 异步运行方法，提高用户体验
    /// 使用方法：
    /// Assistant assistant = new Assistant(this);
    ///assistant.AsyncRun((sender, e)=>{
    ///    Thread.Sleep(3000);
    ///    e.Result = "运行后保存的数据";
    /// }, (sender, e)=>{
    ///     MessageBox.Show((string)e.Result);
    /// },"参数");
    /// </summary>
    public class Assistant
    {
        /// <summary>
        /// Each instance has one worker, so it runs one job at a time; BackgroundWorker refuses a
        /// second RunWorkerAsync while it is still busy.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private AsynEventDelegate asynEventDelegate;
        private AfterEventDelegate afterEventDelegate;
        private AddEventDelegate addEventDelegate;
        private BaseView baseForm;
        private object argument;

        public Assistant(BaseView baseForm)
        {           
            this.baseForm = baseForm;
            backgroundWorker = new BackgroundWorker();            
        }
        /// <summary>
        /// 执行异步操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsynEvent(object sender, DoWorkEventArgs e)
        {
            if (this.asynEventDelegate == null)
            {
                return;
            }
            // DoWorkEventArgs.Result starts null, so it is seeded with the stored argument; if the
            // work delegate never sets Result, the completion delegate gets the argument back as
            // e.Result.
            if (e.Result == null)
            {
                e.Result = argument;                
            }
            asynEventDelegate(sender, e);

        }
        private void AfterEvent(object sender, RunWorkerCompletedEventArgs e)
        {            
            // The completion delegate, and the optional follow-up delegate after it, run only when
            // the job was not cancelled.
            if (this.afterEventDelegate != null && !e.Cancelled == true)
            {
                afterEventDelegate(sender, e);
                if (this.addEventDelegate != null)
                {
                    addEventDelegate();
                }
            }

            // The handlers are removed on every completion, so the next AsyncRun, which adds them
            // again, leaves one subscription of each.
            backgroundWorker.DoWork -= new DoWorkEventHandler(AsynEvent);
            backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(AfterEvent);
            baseForm.SetProgressOff(null,null);
        }
        public void AsyncRun(AsynEventDelegate asynEventDelegate, AfterEventDelegate afterEventDelegate, object argument)
        {
            AsyncRun(asynEventDelegate, afterEventDelegate, null, argument);
        }
        public void AsyncRun(AsynEventDelegate asynEventDelegate, AfterEventDelegate afterEventDelegate, AddEventDelegate addEventDelegate, object argument)
        {
            
            baseForm.SetProgressOn();
            this.asynEventDelegate = asynEventDelegate;
            this.afterEventDelegate = afterEventDelegate;
            this.addEventDelegate = addEventDelegate;
            this.argument = argument;
            backgroundWorker.DoWork += new DoWorkEventHandler(AsynEvent);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AfterEvent);
            backgroundWorker.RunWorkerAsync(argument);
        }
    }
}
