/*
 * Holds process-wide client settings and login values in one shared object reached through
 * Instance. Some values live in private instance fields. The upload and content server addresses,
 * the login identity and the current period values live in a static string-keyed dictionary under
 * fixed keys such as "@userid@". That dictionary also serves as a template table: the indexer and
 * the Replace methods substitute stored values for matching keys inside strings. Dictionary-backed
 * values must be written before they are read, because their getters index the dictionary
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SylaBex.AttendanceClassAccess;

namespace SylaBex
{
    public class GlobalValue
    {

        /// <summary>
        /// Created eagerly when the type is first used, so every caller going through Instance
        /// reads and writes the same fields.
        /// </summary>
        private static GlobalValue _instance = new GlobalValue();

        /// <summary>
        /// Static, so it is shared by every GlobalValue object, not only the singleton; its keys
        /// double as the tokens replaced in strings.
        /// </summary>
        private static Dictionary<string, object> _datas = new Dictionary<string, object>();

        /// <summary>
        /// Starts at 1, so skin 1 is used until something assigns another value.
        /// </summary>
        private int skin = 1;

        /// <summary>
        /// Unlike the other string fields, this starts as null rather than empty, so reading
        /// AttAddress before it is set gives null.
        /// </summary>
        private string attAddress = null;
        private string resourceserver = "";

        private string sessionId = "";
        private string suppliercontacts = "";
        private Icon icon; //系统图标
        private string state = "";
        private string ouid = "";//机构编号
        private string nkid = "";//机构型号
        private BindItem nkinfo = new BindItem();//机构型号信息
        private string schoolname = "";//学校名称

        public static GlobalValue Instance
        {
            get { return GlobalValue._instance; }
        }

        /// <summary>
        /// 共用变量列表
        /// </summary>
        public Dictionary<string, object> Datas
        {
            get { return GlobalValue._datas; }
            // Replaces the shared dictionary for all readers; values stored earlier under keys
            // such as "@userid@" are gone unless the new dictionary carries them.
            set { GlobalValue._datas = value; }
        }
      
        /// <summary>
        /// 皮肤0皮肤1皮肤2
        /// </summary>
        public int Skin
        {
            get { return skin; }
            set { skin = value; }

        }

        /// <summary>
        /// 考勤系统的服务器IP地址
        /// </summary>
        public string AttAddress
        {
            get { return attAddress; }
            set { attAddress = value; }
        }

        /// <summary>
        /// 全局的文件服务器下载地址
        /// </summary>
        public string ResourceServer
        {
            get { return resourceserver; }
            set { resourceserver = value; }
        }

        /// <summary>
        /// 全局的文件服务器上传地址
        /// </summary>
        public string UploadResourceServer
        {
            // Indexes the dictionary directly, so reading before the setter has run throws
            // KeyNotFoundException; a stored null value also fails at ToString.
            get { return _datas["upresourceserver"].ToString(); }
            set { _datas["upresourceserver"] = value; }
        }

        /// <summary>
        /// 内容服务器的地址
        /// </summary>
        public string PssServer
        {
            get { return _datas["pssserver"].ToString(); }
            set { _datas["pssserver"] = value; }
        }

        /// <summary>
        /// 全局的SessionId
        /// </summary>
        public string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// 服务商联系方式
        /// </summary>
        public string SupplierContacts
        {
            get { return suppliercontacts; }
            set { suppliercontacts = value; }
        }

        /// <summary>
        /// 系统图标
        /// </summary>
        public Icon Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// 系统状态
        /// </summary>
        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// 机构编号
        /// </summary>
        public string OUID
        {
            get { return ouid; }
            set { ouid = value; }
        }
        
        /// <summary>
        /// 机构型号
        /// </summary>
        public string NKID
        {
            get { return nkid; }
            set { nkid = value; }
        }

        /// <summary>
        /// 机构信息
        /// </summary>
        public BindItem NKINFO
        {
            get { return nkinfo; }
            set { nkinfo = value; }
        }

        /// <summary>
        /// 学校名称
        /// </summary>
        public String SchoolName
        {
            get { return schoolname; }
            set { schoolname = value; }
        }
        #region 登录信息

        /// <summary>
        /// @userid@
        /// </summary>
        public string UserId
        {
            // UserId and UserName carry the same precondition as the server addresses: they must
            // be assigned first, because a missing key throws.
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
            // throws; this holds for the department and current period getters below as well.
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
        /// @curdate@
        /// </summary>
        public string CurDate
        {
            get { return Convert.ToString(_datas["@curdate@"]); }
            set { _datas["@curdate@"] = value; }
        }

        /// <summary>
        /// @curweek@
        /// </summary>
        public string CurWeek
        {
            get { return Convert.ToString(_datas["@curweek@"]); }
            set { _datas["@curweek@"] = value; }
        }

        /// <summary>
        /// @curmonth@
        /// </summary>
        public string CurMonth
        {
            get { return Convert.ToString(_datas["@curmonth@"]); }
            set { _datas["@curmonth@"] = value; }
        }

        /// <summary>
        /// @curquarter@
        /// </summary>
        public string CurQuarter
        {
            get { return Convert.ToString(_datas["@curquarter@"]); }
            set { _datas["@curquarter@"] = value; }
        }

        /// <summary>
        /// @curterm@
        /// </summary>
        public string CurTerm
        {
            get { return Convert.ToString(_datas["@curterm@"]); }
            set { _datas["@curterm@"] = value; }
        }

        /// <summary>
        /// @curyear@
        /// </summary>
        public string CurYear
        {
            get { return Convert.ToString(_datas["@curyear@"]); }
            set { _datas["@curyear@"] = value; }
        }
        #endregion




        /// <summary>
        /// 移除指定的KEY
        /// </summary>
        /// <param name="key"></param>
        public void Remove(string key)
        {
            // Takes the instance lock, which the indexer setter also uses; the property setters
            // and all reads do not take it.
            lock (this)
            {
                GlobalValue._datas.Remove(key);
            }
        }

        /// <summary>
        /// 移除所有变量
        /// </summary>
        public void RemoveAll()
        {
            lock (this)
            {
                GlobalValue._datas.Clear();
            }
        }

        public string this[string key]
        {
            get
            {
                // An unknown key comes back unchanged, so reading this["@curterm@"] before it is
                // set yields the text "@curterm@" rather than throwing.
                if (GlobalValue._datas.ContainsKey(key))
                    return Convert.ToString(GlobalValue._datas[key]);
                else
                    return key;
            }
            set
            {
                // Adds the key if it is absent or overwrites its value, so assigning the same key
                // twice keeps only the last value.
                lock (this)
                {
                    if (GlobalValue._datas.ContainsKey(key))
                        GlobalValue._datas[key] = value;
                    else
                        GlobalValue._datas.Add(key, value);
                }
            }
        }
        //把字符串中的@参数@解析出来
        public string Replace(string str, string key)
        {
            // Only the given key is substituted. For example, with "@userid@" stored as "u01",
            // "id=@userid@" becomes "id=u01"; if the key is not stored, the string is returned as
            // is.
            if (_datas.ContainsKey(key))
                return str.Replace(key, Convert.ToString(_datas[key]));
            else
                return str;
        }
        public string Replace(string str)
        {
            // Walks every stored entry in the dictionary's enumeration order and replaces each key
            // with its value. Each pass works on the result of the previous one, so a value that
            // contains another key's token may be replaced again by a later entry.
            foreach (var data in _datas)
            {
                str = str.Replace(data.Key, Convert.ToString(data.Value));
            }
            return str;
        }
        /**
         * 用于获取客户定制版的中文简写（全局变量记录机构型号信息中）
         * */
        public string getCustomPicPrefix()
        {
            // Prefers a non-empty "imgtag" entry in the organisation info, falls back to a
            // non-empty "agentimg" entry, and otherwise returns an empty string.
            if (NKINFO != null && NKINFO.Contains("imgtag") && !string.IsNullOrEmpty(NKINFO["imgtag"].ToString()))
            {
                return NKINFO["imgtag"].ToString();
            }
            else if (NKINFO != null && NKINFO.Contains("agentimg") && !string.IsNullOrEmpty(NKINFO["agentimg"].ToString())) {
                return NKINFO["agentimg"].ToString();
            }
            else
            {
                // Also reached when NKINFO has been set to null.
                return "";
            }

        }

    }
}
