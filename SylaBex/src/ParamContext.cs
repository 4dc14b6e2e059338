/*
 * Serializable carrier for two values passed through business operations: DBNo, an empty string by
 * default, and EmpID, zero by default.
 */
using System;
using System.ServiceModel.Web;

namespace SylaBex
{
    /// <summary>
    /// 业务操作过程中参数上下文
    /// </summary>
    [Serializable()]
    public class ParamContext
    {
        private string _dbNo = "";
        private int _empID = 0;

        /// <summary>
        /// 账套编号
        /// </summary>
        public string DBNo { get { return _dbNo; } set { _dbNo = value; } }

        /// <summary>
        /// 当前登录人的EmpID
        /// </summary>
        public int EmpID { get { return _empID; } set { _empID = value; } }
    }
}
