/*
 * Login-side presenter: it checks registration through the OU ids cached by BasePresenter, fetches
 * class and kindergarten lists, and reads or updates GlobalParam entries for the attendance and
 * resource server addresses. Kindergartens come from the NK SOAP client as JSON, while the other
 * data goes through WebService with SqlConds filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SylaBex.AttendanceClassAccess.View;
using Newtonsoft.Json;

namespace SylaBex.AttendanceClassAccess.Presenter
{
    public class LoginPresenter : BasePresenter, IPresenter
    {
        private IView _View = null;

        public LoginPresenter(IView view)
        {
            _View = view;
        }

        public bool IsRegistered()
        {            
            IList<string> ousIds = GetCurrentOUID();
            // Count is never negative, so this is true whenever GetCurrentOUID returns any list,
            // and false only when it returns null.
            return ousIds != null && ousIds.Count >= 0;
        }

        public BindList GetClassList()
        {
            SqlConds conds = new SqlConds();
            // Only rows with gc_gradua "0", ordered by gc_orderno.
            conds.Add("gc_gradua", "0");
            SqlSorts sorts = new SqlSorts();
            sorts.Add("gc_orderno", true);
            return WebService.RetrieveBindList("Gradeclass", conds, sorts);
        }

        public BindList GetKindergarten()
        {
            // 获取幼儿园
            IList<string> ousIds = GetCurrentOUID();
            // With no registered ids, returns null without creating a service client.
            if (ousIds == null || ousIds.Count < 1)
            {
                return null;
            }
            else
            {
                GenericRequestWebService_NK.GenericRequestWebServiceClient ws = new SylaBex.AttendanceClassAccess.GenericRequestWebService_NK.GenericRequestWebServiceClient();
                // All ids go in one request; an empty or null reply also yields null.
                string jsonstring = ws.getKindergartens(ousIds.ToArray());
                if (string.IsNullOrEmpty(jsonstring))
                {
                    return null;
                }
                else
                {
                    return JsonConvert.DeserializeObject<BindList>(jsonstring);
                }
            }
        }

        public BindItem GetAttAddress()
        {            
            SqlConds conds = new SqlConds();
            conds.Add("param_key", "attendserviceip");
            return WebService.RetrieveBindItem("GlobalParam", conds);
        }

        /// <summary>
        /// Same single-item lookup as GetAttAddress, but for the resourceserver key.
        /// </summary>
        public BindItem GetResourceServer()
        {
            SqlConds conds = new SqlConds();
            conds.Add("param_key", "resourceserver");
            return WebService.RetrieveBindItem("GlobalParam", conds);
        }

        /// <summary>
        /// 修改考勤服务地址
        /// </summary>
        /// <param name="address"></param>
        public void EditAttAddress(string address) 
        {
            BindList childList = new BindList();
            BindItem child = new BindItem();
            child.Status = StatusType.Modify;
            // The row is marked Modify and carries this fixed param_id, so the save targets that
            // existing GlobalParam row with the new value.
            child.Add("param_id", "2027");
            child.Add("param_key", "attendserviceip");
            child.Add("param_value", address);
            child.Add("param_cate", "基础设置");
            child.Add("param_note", "考勤服务ip");
            child.Add("param_issys", "1");
            childList.Add(child);
            //子表信息
            OptTableList tableList = new OptTableList("GlobalParam", childList);
            //数据保存 
            WebService.SaveData("", tableList);
        }

        public IView View
        {
            get { return _View; }
            set { _View = value; }
        }
    }
}
