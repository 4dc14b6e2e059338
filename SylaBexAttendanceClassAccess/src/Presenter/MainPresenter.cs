/*
 * Presenter that holds a view and reads the GlobalParam entries for the attendance service
 * address.
 */
using SylaBex.AttendanceClassAccess.Forms;
using SylaBex.AttendanceClassAccess.Model;
using SylaBex.AttendanceClassAccess.View;

namespace SylaBex.AttendanceClassAccess.Presenter
{
    public class MainPresenter:IPresenter
    {
        private IView _View;

        public IView View
        {
            get { return _View; }
            set { _View = value; }
        }

        public MainPresenter(IView view)
        {
            _View = view;
        }

        /// <summary>
        /// 获取考勤服务器地址
        /// </summary>
        public BindList GetAttAddress() 
        {
            SqlConds conds = new SqlConds();
            conds.Add("param_key", "attendserviceip");
            // Unlike LoginPresenter.GetAttAddress, this returns every matching row as a list
            // rather than one item.
            return WebService.RetrieveBindList("GlobalParam", conds);
        }
    }
}
