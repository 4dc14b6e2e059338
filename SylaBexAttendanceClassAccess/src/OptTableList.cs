/*
 * Collects row changes grouped by table name for JSON serialization, and defines the shape in
 * which tables come back. OptTableList keeps its OptTable entries in list order, plus a private
 * map from each RN to its table. Repeated AddBindItem or AddBindList calls for the same RN
 * therefore merge into that one table instead of adding another. New tables go through Add, which
 * keeps the map and the list in step, and ToJsonString serializes the result.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class ReturnTableList : List<ReturnTable>
    {
    }

    /// <summary>
    /// One returned table: RN names the table and RDS carries its rows as a BindList.
    /// </summary>
    public class ReturnTable
    {
        /// <summary>
        /// 语义层真实表明
        /// </summary>
        public String RN { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public BindList RDS { get; set; }
    }
    /// <summary>
    /// 操作表
    /// </summary>
    public class OptTableList : List<OptTable>
    {
        /// <summary>
        /// rn标，绑定键对象
        /// </summary>
        private Dictionary<String, OptTable> optTableDict;

        public OptTableList()
        {
            optTableDict = new Dictionary<string, OptTable>();
        }

        public OptTableList(String rn, BindList bindList)
        {
            // The map must exist before the first add, since both the merge check and Add read it.
            optTableDict = new Dictionary<string, OptTable>();
            AddBindList(rn, bindList);
        }

        public OptTableList(String rn, BindItem bindItem)
        {
            optTableDict = new Dictionary<string, OptTable>();
            AddBindItem(rn, bindItem);
        }
        public OptTableList(String rn, String op, String col, BindList bindList)
        {
            optTableDict = new Dictionary<string, OptTable>();
            AddBindList(rn, op, col, bindList);
        }

        public OptTableList(String rn, String op, String col, BindItem bindItem)
        {
            optTableDict = new Dictionary<string, OptTable>();
            AddBindItem(rn, op, col, bindItem);
        }
        public void AddBindItem(String rn, BindItem bindItem)
        {
            AddBindItem(rn, "", "", bindItem);
        }
        public void AddBindList(String rn, BindList bindList)
        {
            AddBindList(rn, "", "", bindList);
        }

        /// <summary>
        /// Rows for an existing rn are appended to that table with the given op; the column is
        /// added in either case.
        /// </summary>
        public void AddBindItem(String rn, String op, String col, BindItem bindItem)
        {
            OptTable optTable;
            // The lookup goes through the map rather than scanning the list; a null rn makes
            // ContainsKey throw ArgumentNullException.
            if (optTableDict.ContainsKey(rn))
            {
                optTable = optTableDict[rn];
                optTable.AddBindItem(op, bindItem);
            }
            else
            {
                optTable = new OptTable(rn, op, bindItem);
                Add(optTable);
            }
            optTable.AddCol(col);
        }
        public void AddBindList(String rn, String op, String col, BindList bindList)
        {
            OptTable optTable;
            if (optTableDict.ContainsKey(rn))
            {
                optTable = optTableDict[rn];
                optTable.AddBindList(op, bindList);
            }
            else
            {
                optTable = new OptTable(rn, op, bindList);
                Add(optTable);
            }
            optTable.AddCol(col);
        }
        /// <summary>
        /// Registers the table under its RN; adding another table with the same RN replaces the map
        /// entry but both stay in the list.
        /// </summary>
        public new void Add(OptTable optTable)
        {
            if (optTableDict.ContainsKey(optTable.RN))
            {
                optTableDict[optTable.RN] = optTable;
            }
            else
            {
                optTableDict.Add(optTable.RN, optTable);
            }
            base.Add(optTable);
        }

        public String ToJsonString()
        {
            // Newtonsoft writes a List subclass as a JSON array of its elements, so only the
            // tables appear and the private map is left out.
            return JsonConvert.SerializeObject(this);
        }
    }
}
