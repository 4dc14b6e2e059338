/*
 * Holds the application's shared session state. BindItem is a key/value record that marks itself
 * Modify the first time an unmodified record is changed, and it can be turned into JSON.
 * GlobalValue is reached through a static Instance. It keeps fixed settings in instance fields and
 * keeps user, department and date values in one static dictionary under "@name@"-style keys. The
 * indexer and the Replace methods use those same keys to fill placeholders in strings, so any
 * value stored through a property or the indexer can be substituted into text.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 绑定项
    /// </summary>
    public class BindItem : HybridDictionary
    {
        #region 私有变量        
        /// <summary>
        /// Starts at the enum's default value. Only the Add, Remove and indexer-set methods on this
        /// class change it.
        /// </summary>
        private StatusType status;

        #endregion
        #region 属性
        /// <summary>
        /// 获取或者设置绑定项的状态
        /// </summary>
        public StatusType Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion 
        #region 继承函数

        /// <summary>
        /// Declared with new, not override, so it hides the base method. A call made through a
        /// HybridDictionary or IDictionary reference runs the base method and leaves Status
        /// unchanged.
        /// </summary>
        public new void Add(object key,object value)
        {
            // Only UnModify moves to Modify. New, Modify and any other status stay as they are, so
            // a new record is still New after it is edited.
            if (status == StatusType.UnModify && status != StatusType.New)
            {
                status = StatusType.Modify;
            }
            base.Add(key, value);
        }

        public new void Remove(object key)
        {
            if (status == StatusType.UnModify && status != StatusType.New)
            {
                status = StatusType.Modify;
            }
            base.Remove(key);
        }

        /// <summary>
        /// Reading never affects Status. Setting a value counts as a change even when the key
        /// already holds that same value.
        /// </summary>
        public new object this[object key]
        {
            get { return base[key]; }
            set
            {
                if (status == StatusType.UnModify && status != StatusType.New)
                {
                    status = StatusType.Modify;
                }
                base[key] = value;
            }
        }
        #endregion

        /// <summary>
        /// Json.NET treats the object as a dictionary, so the stored entries become a JSON object.
        /// </summary>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
    /// <summary>
    /// The static Instance is created once, along with its instance fields such as Skin and NKINFO.
    /// Every keyed value lives in the static _datas dictionary.
    /// </summary>
    public class GlobalValue
    {

        /// <summary>
        /// Instance
        /// </summary>
        public static GlobalValue Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The dictionary is static, so the setter replaces the store that every property, indexer
        /// and Replace call reads from.
        /// </summary>
        public Dictionary<string, object> Datas
        {
            get { return _datas; }
            set { _datas = value; }
        }

        private int skin = 1;                                       //皮肤
        private string resourceserver = "";                         //资源服务器
        private string sessionId = "";                              //S_INFO 用户信息
        private string suppliercontacts = "";                       //您的联系方式
        private Icon icon;
        public int Skin
        {
            get { return skin; }
            set { skin = value; }
        }
        public string ResourceServer
        {
            get { return resourceserver; }
            set { resourceserver = value; }
        }
        public string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        public string SupplierContacts
        {
            get { return suppliercontacts; }
            set { suppliercontacts = value; }
        }
        public Icon Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        private string state="";
        public string State 
        {
            get { return state; }
            set { state = value; }
        }
        //organization.ouid
        private string ouid="";
        public string OUID 
        {
            get { return  ouid; }
            set { ouid = value; }
        }
        //人口表
        private string nkid="";
        public string NKID
        {
            get { return nkid; }
            set { nkid = value; }
        }
        //人口信息
        private BindItem nkinfo=new BindItem();
        public BindItem NKINFO
        {
            get { return nkinfo; }
            set { nkinfo = value; }
        }
        ///当前用户的学校名称
        private string schoolname="";
        public string SchoolName
        {
            get { return schoolname; }
            set { schoolname = value; }
        }
        /// <summary>
        /// @userid@
        /// </summary>
        public string UserId
        {
            // Throws KeyNotFoundException if "@userid@" was never set, and NullReferenceException
            // if it holds null. UserName, UploadResourceServer and PssServer behave the same way.
            get { return _datas["@userid@"].ToString(); }
            set { _datas["@userid@"] = value; }
        }
        /// <summary>
        /// @username@
        /// </summary>
        public string UserName
        {
            get { return _datas["@username@"].ToString(); }
            set { _datas["@username@"] = value; }
        }
        /// <summary>
        /// @deptid@
        /// </summary>
        public string DeptId
        {
            // Convert.ToString turns a stored null into an empty string, but a missing key still
            // throws KeyNotFoundException. The other Cur* getters behave the same way.
            get { return Convert.ToString(_datas["@deptid@"]); }
            set { _datas["@deptid@"] = value; }
        }
        /// <summary>
        /// @deptname@
        /// </summary>
        public string DeptName
        {
            get { return Convert.ToString(_datas["@deptname@"]); }
            set { _datas["@deptname@"] = value; }
        }
        /// <summary>
        /// 当前日期,格式为yyyy-MM-dd
        /// </summary>
        public string CurDate
        {
            get { return Convert.ToString(_datas["@curdate@"]); }
            set { _datas["@curdate@"] = value; }
        }
        /// <summary>
        /// 当前为本年第几周
        /// </summary>
        public string CurWeek
        {
            get { return Convert.ToString(_datas["@curweek@"]); }
            set { _datas["@curweek@"] = value; }
        }
        /// <summary>
        /// 当前月份
        /// </summary>
        public string CurMonth
        {
            get { return Convert.ToString(_datas["@curmonth@"]); }
            set { _datas["@curmonth@"] = value; }
        }
        /// <summary>
        /// 当前季度
        /// </summary>
        public string CurQuarter
        {
            get { return Convert.ToString(_datas["@curquarter@"]); }
            set { _datas["@curquarter@"] = value; }
        }
        public string CurTerm
        {
            get { return Convert.ToString(_datas["@curterm@"]); }
            set { _datas["@curterm@"] = value; }
        }
        public string CurYear
        {
            get { return Convert.ToString(_datas["@curyear@"]); }
            set { _datas["@curyear@"] = value; }
        }
        public string UploadResourceServer
        {
            get { return _datas["upresourceserver"].ToString(); }
            set { _datas["upresourceserver"] = value; }
        }
        public string PssServer
        {
            get { return _datas["pssserver"].ToString(); }
            set { _datas["pssserver"] = value; }
        }

        /// <summary>
        /// Locks on the instance, as RemoveAll and the indexer setter do. The typed property
        /// setters and the getters take no lock.
        /// </summary>
        public void Remove(string key)
        {
            lock (this)
            {
                _datas.Remove(key);
            }
        }

        public void RemoveAll()
        {
            lock (this)
            {
                _datas.Clear();
            }
        }

        public string this[string key]
        {
            get
            {
                // A missing key comes back unchanged: this["@foo@"] returns "@foo@" when absent,
                // so placeholder text stays unresolved rather than throwing.
                if (_datas.ContainsKey(key))
                    return Convert.ToString(_datas[key]);
                else
                    return key;
            }
            set
            {
                // Adds the key if it is absent and overwrites it if present, so assignment never
                // throws for duplicates.
                lock (this)
                {
                    if(_datas.ContainsKey(key))
                        _datas[key] = value;
                    else
                        _datas.Add(key, value);
                }
            }
        }

        /// <summary>
        /// 替换字符串中的key所代表的内容
        /// </summary>
        /// <param name="str">要替换的字符串</param>
        /// <param name="key">参数名称</param>
        public string Replace(string str,string key)
        {
            // Replaces every occurrence of the key text in str. If the key is absent, str is
            // returned as it was.
            if (_datas.ContainsKey(key))
                return str.Replace(key, Convert.ToString(_datas[key]));
            else
                return str;
        }
        /// <summary>
        /// 批量替换字符串中所有的参数内容
        /// </summary>
        public string Replace(string str)
        {
            // Each stored key is replaced in the dictionary's enumeration order. For example,
            // "@userid@-@deptid@" with @userid@=7 and @deptid@=3 becomes "7-3". Placeholders with
            // no stored key remain in the text.
            foreach (KeyValuePair<string, object> kvp in _datas)
            {
                str = str.Replace(kvp.Key, Convert.ToString(kvp.Value));                   
            }
            return str;
        }
        /// <summary>
        /// 获取当前机构自定义的图片路径前缀
        /// </summary>
        /// <returns></returns>
        public string getCustomPicPrefix()
        {
            // "imgtag" takes priority over "agentimg". A key that is present but holds an empty
            // string is skipped, and the method returns "" when neither gives a value.
            if (NKINFO != null && NKINFO.Contains("imgtag") && !string.IsNullOrEmpty(NKINFO["imgtag"].ToString()))
            {
                return NKINFO["imgtag"].ToString();
            }
            else if (NKINFO != null && NKINFO.Contains("agentimg") && !string.IsNullOrEmpty(NKINFO["agentimg"].ToString()))
            {
                return NKINFO["agentimg"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 单例
        /// </summary>
        private static GlobalValue _instance = new GlobalValue();
        /// <summary>
        /// 数据区
        /// </summary>
        private static Dictionary<string, object> _datas = new Dictionary<string, object>();

    }
}
