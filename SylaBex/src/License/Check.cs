/*
 * Decides whether the program may run by checking a license record. AddLicense reads the serial
 * through ReadLicense, decrypts it, and caches the extracted fields in the static _License table;
 * the check methods then compare those fields with the value from LicenseMgr, a company name and
 * the current date. The table is filled once and reused, and CheckHardWare also remembers a passed
 * hardware check.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SylaBex.License
{
    public class Check
    {
        /// <summary>
        /// Once set, later CheckHardWare calls return true without looking again.
        /// </summary>
        private static bool isCheckHard = false;

        public static Hashtable _License = new Hashtable();

        /// <summary>
        /// 加载检查函数(验证软件版本：企业，验证序列号)
        /// </summary>
        public static void LoadChaeck(string corpname)
        {
            CollectiveCheck(corpname);
        }

        /// <summary>
        /// 团队版验证：检查硬件，授权公司，有效期
        /// </summary>
        public static bool CollectiveCheck(string corpname)
        {
            if (!AddLicense()) return false;

            if (!getChaeckHardWare()) return false;

            // With an empty corpname only the load and hardware checks run; the company and expiry
            // checks apply only when a name is given.
            if (corpname.Length != 0)
            {
                if (!GetChaekCorp(corpname)) return false;
                if (!GetChaeckDate()) return false;
            }

            return true;
        }

        //检查有效期
        public static bool GetChaeckDate()
        {
            DateTime dtInstall = Convert.ToDateTime(_License["DateAvailable"]);

            if (DateTime.Compare(DateTime.Now, dtInstall) > 0) return false;

            return true;
        }

        //检查授权公司
        public static bool GetChaekCorp(string corpname)
        {
            // A substring match: "Ab" passes when AuthorizedCorp is "Abc Ltd".
            if (string.IsNullOrEmpty(corpname) || Convert.ToString(_License["AuthorizedCorp"]).IndexOf(corpname) == -1)
            {
                return false;
            }

            return true;
        }

        //检查硬件
        private static bool getChaeckHardWare()
        {
            // Compared as strings, so two missing entries also count as equal.
            if (Convert.ToString(_License["SerValue"]) == Convert.ToString(_License["MachineCode"]))
            {
                return true;
            }

            return false;
        }

        public static bool CheckHardWare()
        {
            if (isCheckHard) return true;

            if (!AddLicense()) return false;

            if (!getChaeckHardWare()) return false;

            isCheckHard = true;

            return true;
        }

        //--------------------------------------------------------------------------

        //---------- 添加LICENSE信息
        private static bool AddLicense()
        {
            // The License entry marks the table as filled, so decryption and LicenseMgr run only
            // while that entry is absent.
            if (!_License.Contains("License"))
            {
                string license = ReadLicense.LicenseSerial();   //对license加密字符串操作
                if (license == null)
                {
                    // A missing serial fails the load without touching the table.
                    return false;
                }

                string Srckey = "";

                _License["License"] = license;

                Srckey = StringTool.TripleDESDecrypt64(LicenseKey.Key, LicenseKey.Key, license);

                _License["DateAvailable"] = StringVal.GetBody(Srckey, "<DateAvailable>", "</DateAvailable>", false, false);
                _License["AuthorizedCorp"] = StringVal.GetBody(Srckey, "<AuthorizedCorp>", "</AuthorizedCorp>", false, false);
                _License["SerValue"] = LicenseMgr.GetLicense();
                _License["MachineCode"] = StringVal.GetBody(Srckey, "<MachineCode>", "</MachineCode>", false, false);
                _License["DateNow"] = DateTime.Now.ToString("yyyy-MM-dd");
            }

            return true;
        }

        //---------- 对系统时间被修改进行验证
        private static bool GetChaeckClear()
        {
            if (!_License.Contains("DateNow")) return false;

            DateTime DateNow = Convert.ToDateTime(_License["DateNow"]);
            DateTime DateChaek = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));

            // True only when today is a later calendar day than the load day, both cut to
            // yyyy-MM-dd.
            if (DateTime.Compare(DateChaek, DateNow) > 0)
            {
                return true;
            }

            return false;
        }
    }

    public sealed class License : DictionaryBase
    {
        public void Add(string name, string data)
        {
            // Hashtable.Add throws on a duplicate name, whereas Updata overwrites or adds.
            InnerHashtable.Add(name, data);
        }

        public void Updata(string name, string data)
        {
            InnerHashtable[name] = data;
        }

        public void Remove(string name)
        {
            InnerHashtable.Remove(name);
        }

        public bool Contains(string name)
        {
            return InnerHashtable.Contains(name);
        }

        public string Value(string name)
        {
            // Returns null for an unknown name.
            return (string)InnerHashtable[name];
        }
    }
}
