/*
 * Turns table reads and writes into calls to Common.GetWebServiceStr and turns the JSON replies
 * back into objects. Reads build a SqlQuery and end in RetrieveQueryData(SqlQuery, ServiceEnum),
 * which sends operation code 2023 and returns a QueryData; the list and single-row methods then
 * take its PAGE_CONTENT. Writes wrap items in an OptTableList and end in SaveData(funcID,
 * OptTableList, ServiceEnum), which sends code 2024 and returns a ReturnTableList. The _MC pair
 * takes a separate path: it sends code 607 to the MC service and reads a plain list. The only
 * shared state is the static default service type, which nothing in this class reassigns.
 */
using System.Collections.Generic;
using SylaBex;

namespace SylaBex.AttendanceClassAccess
{
    public class WebService
    {
        /// <summary>
        /// Overloads without a service type use this one.
        /// </summary>
        private static ServiceEnum defaultServiceType = ServiceEnum.NK;

        /// <summary>
        /// Single-row read with columns and conditions but no sort. It fetches the full result with
        /// page 1 and row count 0, then keeps only the first row.
        /// </summary>
        public static BindItem RetrieveBindItem(string tableName,
            string columns, SqlConds sqlConds)
        {
            // Calls NK directly, not through the default field.
            return RetrieveBindItem(tableName, columns, sqlConds, ServiceEnum.NK);
        }

        public static BindItem RetrieveBindItem(string tableName,
            string columns, SqlConds sqlConds, ServiceEnum serviceType)
        {
            // Null sorts are passed, so the row returned first is whatever order the service gives
            // back.
            QueryData q = RetrieveQueryData(tableName, columns, sqlConds, null, serviceType);

            // A null PAGE_CONTENT and an empty one both give null, so the caller cannot tell "no
            // match" from "no content in the reply".
            if (q.PAGE_CONTENT != null && q.PAGE_CONTENT.Count > 0)
            {
                return q.PAGE_CONTENT[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Builds the same query as the five-argument RetrieveQueryData, with page 1, row count 0,
        /// and optional conditions, sorts and columns.
        /// </summary>
        public static BindList RetrieveBindList_MC(string tableName,
    string columns, SqlConds sqlConds, SqlSorts sqlSorts)
        {
            SqlQuery sqlQuery = new SqlQuery();
            sqlQuery.SetTable(tableName);
            // Page 1 with row count 0 is used for "no paging". The rows are read from the reply,
            // which is expected to be a plain list and not a QueryData.
            sqlQuery.SetPager(1, 0);
            if (sqlConds != null)
                sqlQuery.AddCond(sqlConds);

             // An empty sort list is treated like null, so ORD stays unset instead of holding an
             // empty array.
             if (sqlSorts != null && sqlSorts.Count >0)
               sqlQuery.AddOrder(sqlSorts);

            // With null or empty columns, COL stays null and the column choice is left to the
            // service.
            if ((columns != null) && (columns != ""))
                sqlQuery.AddColumn(columns);


            string sqlStr = sqlQuery.ToJsonString();
            // Operation code 607 on the MC service, with an empty function id.
            string rt = Common.GetWebServiceStr("", "607", sqlStr, ServiceEnum.MC);

            // Unlike RetrieveQueryData, this path does not call CheckColumns on the rows it
            // returns.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BindList>(rt);
        }

        public static BindItem RetrieveBindItem_MC(string tableName,
           string columns, SqlConds sqlConds, SqlSorts sqlSorts)
        {
            // No row limit is sent, so every matching row is transferred even though only the
            // first is used.
            BindList r = RetrieveBindList_MC(tableName,
                        columns, sqlConds, sqlSorts);

            // Throws if the service reply deserializes to null.
            if (r.Count > 0)
                return r[0];
                else return null;
        }

        public static BindItem RetrieveBindItem(string tableName,
                SqlConds sqlConds)
        {
            // Passes NK explicitly, like the other RetrieveBindItem shortcuts, instead of reading
            // defaultServiceType.
            return RetrieveBindItem(tableName, sqlConds, ServiceEnum.NK);
        }

        public static BindItem RetrieveBindItem(string tableName,
            SqlConds sqlConds, ServiceEnum serviceType)
        {
            // Index 0 and size 0 are passed, unlike the other single-item overloads, which send
            // page 1.
            QueryData q = RetrieveQueryData(tableName, null, 0, 0, sqlConds, null, serviceType);

            if (q.PAGE_CONTENT != null && q.PAGE_CONTENT.Count > 0)
                return q.PAGE_CONTENT[0];
            else
                return null;
        }

        public static BindItem RetrieveBindItem(SqlQuery sqlQuery)
        {
            return RetrieveBindItem(sqlQuery, ServiceEnum.NK);
        }

        /// <summary>
        /// The caller's SqlQuery is sent unchanged. A fresh SqlQuery still has page 0 and row count
        /// 0 unless SetPager was called.
        /// </summary>
        public static BindItem RetrieveBindItem(SqlQuery sqlQuery, ServiceEnum serviceType)
        {
            QueryData q = RetrieveQueryData(sqlQuery, serviceType);
            if (q.PAGE_CONTENT != null && q.PAGE_CONTENT.Count > 0)
            {
                return q.PAGE_CONTENT[0];
            }
            else
                return null;
        }

        /// <summary>
        /// 查询一个表的全部数据，不支持部分匹配查询
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>返回类型是BindList【List<Dictionary<string, object>>】，列表的每一项是一个Dictionary<string 字段名,object 值>
        /// （其中object为字符串、整型数字或双精度浮点数）</returns>
        public static BindList RetrieveBindList(string tableName)
        {
            return RetrieveBindList(tableName, defaultServiceType);
        }

        public static BindList RetrieveBindList(string tableName, ServiceEnum serviceType)
        {
            // Null columns, conditions and sorts make the query cover the whole table with no
            // ordering.
            QueryData q = RetrieveQueryData(tableName, null, null, null, serviceType);
            // May return null when the reply has no page content.
            return q.PAGE_CONTENT;
        }

        public static BindList RetrieveBindList(string tableName,
            SqlConds sqlConds)
        {
            return RetrieveBindList(tableName, sqlConds, defaultServiceType);
        }

        public static BindList RetrieveBindList(string tableName,
            SqlConds sqlConds, ServiceEnum serviceType)
        {
            // No column list is sent, so the service decides which columns come back.
            QueryData q = RetrieveQueryData(tableName, null, sqlConds, null, serviceType);
            return q.PAGE_CONTENT;
        }

        public static BindList RetrieveBindList(string tableName,
            SqlConds sqlConds, SqlSorts sqlSorts)
        {
            return RetrieveBindList(tableName, sqlConds, sqlSorts, defaultServiceType);
        }

        public static BindList RetrieveBindList(string tableName,
            SqlConds sqlConds, SqlSorts sqlSorts, ServiceEnum serviceType)
        {
            QueryData q = RetrieveQueryData(tableName, null, sqlConds, sqlSorts, serviceType);
            return q.PAGE_CONTENT;
        }

        public static BindList RetrieveBindList(string tableName,
            string columns, SqlConds sqlConds)
        {
            return RetrieveBindList(tableName, columns, sqlConds, defaultServiceType);
        }

        public static BindList RetrieveBindList(string tableName,
            string columns, SqlConds sqlConds, ServiceEnum serviceType)
        {
            QueryData q = RetrieveQueryData(tableName, columns, sqlConds, null, serviceType);
            return q.PAGE_CONTENT;
        }

        public static BindList RetrieveBindList(string tableName,
            string columns, SqlConds sqlConds, SqlSorts sqlSorts)
        {
            return RetrieveBindList(tableName, columns, sqlConds, sqlSorts, defaultServiceType);
        }

        public static BindList RetrieveBindList(string tableName,
            string columns, SqlConds sqlConds, SqlSorts sqlSorts, ServiceEnum serviceType)
        {
            // The list overloads differ only in which optional parts they pass. All of them go
            // through the same fixed paging of page 1 with row count 0.
            QueryData q = RetrieveQueryData(tableName, columns, sqlConds, sqlSorts, serviceType);
            return q.PAGE_CONTENT;
        }

        public static BindList RetrieveBindList(SqlQuery sqlQuery)
        {
            return RetrieveBindList(sqlQuery, defaultServiceType);
        }

        public static BindList RetrieveBindList(SqlQuery sqlQuery, ServiceEnum serviceType)
        {
            QueryData q = RetrieveQueryData(sqlQuery, serviceType);
            return q.PAGE_CONTENT;
        }

        /// <summary>
        /// 查询一个表的全部数据，不支持部分匹配查询
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>QueryData对象，包含查询结果与分页信息</returns>
        public static QueryData RetrieveQueryData(string tableName,
            string columns,
            SqlConds sqlConds,
            SqlSorts sqlSorts)
        {
            return RetrieveQueryData(tableName, columns, sqlConds, sqlSorts, defaultServiceType);
        }

        public static QueryData RetrieveQueryData(string tableName,
            string columns,
            SqlConds sqlConds,
            SqlSorts sqlSorts,
            ServiceEnum serviceType)
        {
            SqlQuery sqlQuery = new SqlQuery();
            sqlQuery.SetTable(tableName);
            // Page 1 with row count 0 is the same "no paging" setting used by RetrieveBindList_MC.
            sqlQuery.SetPager(1, 0);
            // Each optional part is attached only when present, so absent ones keep SqlQuery's
            // null defaults in the JSON.
            if (sqlConds != null)
                sqlQuery.AddCond(sqlConds);

            if (sqlSorts != null && sqlSorts.Count > 0)
                sqlQuery.AddOrder(sqlSorts);

            if ((columns != null) && (columns != ""))
                sqlQuery.AddColumn(columns);


            return RetrieveQueryData(sqlQuery, serviceType);
        }

        /// <summary>
        /// 带分页的读取表查询
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        /// <param name="index"></param>
        /// <param name="size"></param>
        /// <param name="sqlConds"></param>
        /// <param name="sqlSorts"></param>
        /// <returns></returns>
        public static QueryData RetrieveQueryData(string tableName,
            string columns,
            int index,
            int size,
            SqlConds sqlConds,
            SqlSorts sqlSorts)
        {
            return RetrieveQueryData(tableName, columns, index, size, sqlConds, sqlSorts, defaultServiceType);
        }

        public static QueryData RetrieveQueryData(string tableName,
            string columns,
            int index,
            int size,
            SqlConds sqlConds,
            SqlSorts sqlSorts,
            ServiceEnum serviceType)
        {
            SqlQuery sqlQuery = new SqlQuery();
            sqlQuery.SetTable(tableName);
            // Index and size are copied into PAGENUM and ROWCOUNT without checks. For example,
            // index 3 and size 20 are sent as PAGE {"PAGENUM":3,"ROWCOUNT":20}. The single-row
            // overload passes 0 and 0 here.
            sqlQuery.SetPager(index, size);
            if (sqlConds != null)
                sqlQuery.AddCond(sqlConds);

            if (sqlSorts != null && sqlSorts.Count > 0)
                sqlQuery.AddOrder(sqlSorts);

            if ((columns != null) && (columns != ""))
                sqlQuery.AddColumn(columns);


            return RetrieveQueryData(sqlQuery,serviceType);
        }

        public static QueryData RetrieveQueryData(SqlQuery sqlQuery)
        {
            return RetrieveQueryData(sqlQuery, defaultServiceType);
        }

        public static QueryData RetrieveQueryData(SqlQuery sqlQuery, ServiceEnum serviceType)
        {
            // The JSON carries the keys RN, COL, ORD, RC_CONDS and PAGE, because SqlQuery is
            // serialized as it stands.
            string sqlStr = sqlQuery.ToJsonString();
            
            // Operation code 2023 is the query call. The reply must be QueryData JSON.
            string rt = Common.GetWebServiceStr("", "2023", sqlStr, serviceType);

            QueryData result = Newtonsoft.Json.JsonConvert.DeserializeObject<QueryData>(rt);
            // Throws if the reply is empty; a reply without PAGE_CONTENT keeps it null, which
            // callers check for.
            if (result.PAGE_CONTENT != null)
                result.PAGE_CONTENT.CheckColumns();
            // Every read that goes through this method, whether list, single row or QueryData,
            // gets rows that have already passed through CheckColumns.
            return result;
        }

        public static ReturnTableList InsertData(string funcID,
            string tableName,
            BindItem newItem)
        {
            // Passes defaultServiceType on, the same route SaveData takes without a service type.
            return InsertData(funcID, tableName, newItem, defaultServiceType);
        }

        public static ReturnTableList InsertData(string funcID,
            string tableName,
            BindItem newItem,
            ServiceEnum serviceType)
        {
            // Forces New status so the item is always sent as an insert and is not dropped as
            // unchanged.
            newItem.Status = StatusType.New;
            // The status change is made on the caller's object, so the item stays marked New after
            // the call. A null item throws at the assignment before anything is sent.
            return SaveData(funcID, tableName, newItem, serviceType);
        }


        public static ReturnTableList SaveData(string funcID,
                                               string tableName,
                                               BindItem bindItem)
        {
            return SaveData(funcID, tableName, bindItem, defaultServiceType);
        }

        public static ReturnTableList SaveData(string funcID,
                                               string tableName,
                                               BindItem bindItem,
                                               ServiceEnum serviceType)
        {
            // Wraps the single item in a table list under tableName. The item is then sent the
            // same way as a list passed to the OptTableList overload.
            OptTableList optTableList = new OptTableList(tableName, bindItem);
            return SaveData(funcID, optTableList, serviceType);
        }

        public static ReturnTableList SaveData(string funcID,
           string tableName,
          BindList bindList)
        {
            return SaveData(funcID, tableName, bindList, defaultServiceType);
        }

        public static ReturnTableList SaveData(string funcID,
           string tableName,
           BindList bindList,
           ServiceEnum serviceType)
        {
            // The list is passed as is, so how unchanged rows are handled depends on the
            // OptTableList built from it.
            OptTableList optTableList = new OptTableList(tableName, bindList);
            return SaveData(funcID, optTableList, serviceType);
        }

        public static ReturnTableList SaveData(string funcID,
            OptTableList optTableList)
        {
            return SaveData(funcID, optTableList, defaultServiceType);
        }

        public static ReturnTableList SaveData(string funcID,
            OptTableList optTableList,
            ServiceEnum serviceType)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // The table list is sent wrapped in a "content" key under operation code 2024.
            dic.Add("content", optTableList);

            // Saves forward the caller's funcID, while every read in this class sends an empty
            // function id. The dictionary is handed over as an object, not as a JSON string.
            string rt = Common.GetWebServiceStr(funcID, "2024", dic, serviceType);
            // An empty or unexpected reply is not checked here. The deserialized ReturnTableList,
            // or null, goes straight back to the caller.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnTableList>(rt);
        }  
    }
}
