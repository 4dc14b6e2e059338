/*
 * Builds JSON descriptions of queries with their filters and sorts. SqlQuery gathers a table name,
 * a comma-separated column list, a SqlSorts, a SqlConds tree and a SqlPager, and ToJsonString
 * serializes its public read-only properties under their upper-case names. In the condition tree,
 * a SqlConds has an operator RC_OPT and a list RC_CONDS whose entries are SqlCond leaves or nested
 * SqlConds. Trees are built directly, through SqlCondHelper, or parsed back from JSON by Convert.
 * SqlSorts is a list of SqlSort dictionaries, each holding the keys FN and DIR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SylaBex.AttendanceClassAccess
{
    public class SqlQuery
    {
        private string rn;
        private string col;
        private SqlSorts ord;
        private SqlConds rc_conds;
        private SqlPager page;
        public SqlQuery()
        {
            // The pager is created here and has no setter, so PAGE is never null and starts at
            // PAGENUM 0 and ROWCOUNT 0 until SetPager changes it.
            this.page = new SqlPager();
            this.page.PAGENUM = 0;
            this.page.ROWCOUNT = 0;
        }

        public string RN
        {
            get { return rn; }
        }

        public string COL
        {
            get { return col; }
        }

        public SqlSorts ORD
        {
            get { return ord; }
        }

        public SqlConds RC_CONDS
        {
            get { return rc_conds; }
        }
        
        public SqlPager PAGE
        {
            get { return page; }
        }

        public void SetTable(string tableName)
        {
            this.rn = tableName;
        }

        public void AddOrder(SqlSorts sqlOrders)
        {
            // Replaces any earlier sorts rather than merging them, and AddCond below does the same
            // for conditions.
            this.ord = sqlOrders;
        }

        public void AddCond(SqlConds sqlConds)
        {
            this.rc_conds = sqlConds;
        }

        public void AddColumn(string colNames)
        {
            // Appends without checking for duplicates, so "a" then "b,c" gives "a,b,c". Once col
            // has a value, a null or empty colNames is ignored. While col is empty, colNames is
            // stored as given, so col may stay null.
            if (string.IsNullOrEmpty(col))
            {
                this.col = colNames;
            }
            else if (!string.IsNullOrEmpty(colNames))
            {
                this.col = string.Format("{0},{1}", this.col, colNames);
            }
        }

        public void SetPager(int pageNum, int rowCount)
        {
            page.PAGENUM = pageNum;
            page.ROWCOUNT = rowCount;
        }

        public string ToJsonString()
        {
            // Json.NET writes the public getters RN, COL, ORD, RC_CONDS and PAGE, not the private
            // fields. Members never set, such as ORD before AddOrder, come out as null.
            return JsonConvert.SerializeObject(this);
        }
    }

    public class SqlPager
    {
        public int PAGENUM
        {
            get;
            set;
        }
        public int ROWCOUNT
        {
            get;
            set;
        }
    }

    public class SqlCondHelper
    {
        /// <summary>
        /// Groups and leaves are kept in separate lists so that ToSqlConds can put every group
        /// before every leaf.
        /// </summary>
        private List<SqlConds> SqlCondsList = new List<SqlConds>();
        private List<SqlCond> SqlCondList = new List<SqlCond>();

        /// <summary>
        /// Operator of the combined group when ToSqlConds builds one; it defaults to "and".
        /// </summary>
        private string rc_opt = "and";

        public void SetRcOpt(string RC_OPT)
        {
            this.rc_opt = RC_OPT;
        }

        public void AddSqlConds(SqlConds sqlConds)
        {
            // A group is kept only if it has a non-empty operator and a list, so a fresh new
            // SqlConds(), whose RC_OPT is "", is dropped here.
            if(sqlConds != null && !string.IsNullOrEmpty(sqlConds.RC_OPT) && sqlConds.RC_CONDS != null)
                SqlCondsList.Add(sqlConds);
        }

        public void AddSqlCond(SqlCond SqlCond)
        {
            if (SqlCond != null)
                SqlCondList.Add(SqlCond);
        }

        /// <summary>
        /// The two-argument form adds an equality test with "=".
        /// </summary>
        public void Add(string FN, object VAL)
        {
            Add(FN, "=", VAL);
        }

        public void Add(string FN, string LC_OPT, object VAL)
        {
            SqlCond sqlCond = new SqlCond(FN, LC_OPT, VAL);
            SqlCondList.Add(sqlCond);
        }

        public void Add(string FN, string LC_OPT, object VAL, string DATATYPE)
        {
            SqlCond sqlCond = new SqlCond(FN, LC_OPT, VAL, DATATYPE);
            SqlCondList.Add(sqlCond);
        }

        public SqlConds ToSqlConds()
        {
            // With no leaves and exactly one group, that same group instance is returned, and this
            // helper's rc_opt is not applied to it.
            if (SqlCondList.Count <= 0 && SqlCondsList.Count == 1)
            {
                return SqlCondsList[0];
            }
            else if(SqlCondList.Count <= 0 && !(SqlCondsList.Count> 0))
            {
                // If nothing was collected, the result is an empty group whose RC_OPT is the empty
                // string.
                return new SqlConds();
            }
            // Otherwise a new group wraps everything, groups first: one group g plus one leaf x
            // with the default operator gives RC_OPT "and" and RC_CONDS [g, x].
            SqlConds sqlConds = new SqlConds();

            sqlConds.SetRcOpt(this.rc_opt);

            foreach (SqlConds sqlItem in SqlCondsList)
            {
                sqlConds.Add(sqlItem);
            }
            foreach (SqlCond sqlItem in SqlCondList)
            {
                sqlConds.Add(sqlItem);
            }


            return sqlConds;
        }
    }

    /// <summary>
    /// One node of the condition tree. RC_CONDS holds SqlCond leaves and nested SqlConds in the
    /// order they were added, and RC_OPT says how those entries combine.
    /// </summary>
    public class SqlConds
    {
        private string rc_opt;
        private List<Object> rc_conds;

        public SqlConds()
        {
            this.rc_opt = "";
            this.rc_conds = new List<Object>();
        }
        /// <summary>
        /// 创建一组条件
        /// </summary>
        /// <param name="RC_OPT"></param>
        /// <param name="FN"></param>
        /// <param name="VAL"></param>
        public SqlConds(string RC_OPT, string FN, object VAL)
        {
            this.rc_opt = RC_OPT;
            this.rc_conds = new List<Object>();
            this.Add(FN, VAL);
        }

        /// <summary>
        /// 创建一组条件
        /// </summary>
        /// <param name="RC_OPT"></param>
        /// <param name="FN"></param>
        /// <param name="LC_OPT"></param>
        /// <param name="VAL"></param>
        public SqlConds(string RC_OPT, string FN, string LC_OPT, object VAL)
        {
            this.rc_opt = RC_OPT;
            this.rc_conds = new List<Object>();
            this.Add(FN, LC_OPT, VAL);
        }

        /// <summary>
        /// ExpandoObjectConverter turns JSON objects into ExpandoObjects, which implement
        /// IDictionary&lt;string, object&gt;, and arrays into List&lt;object&gt;, the shapes that
        /// Convert casts to.
        /// </summary>
        public SqlConds(string jsonStr)
        {
            this.rc_opt = "";
            this.rc_conds = new List<Object>();
            object obj = JsonConvert.DeserializeObject<ExpandoObject>(jsonStr, new ExpandoObjectConverter());
            if (obj != null)
            {
                Convert(obj, this);
            }
        }

        /// <summary>
        /// Unlike the other constructors, this one creates neither rc_opt nor rc_conds, so both
        /// stay null when obj is null.
        /// </summary>
        public SqlConds(object obj)
        {
            if (obj != null)
            {
                Convert(obj, this);
            }
        }

        public void Convert(object obj, SqlConds sqlConds)
        {
            if (sqlConds == null)
            {
                sqlConds = new SqlConds();
            }
            // Expects a dictionary of string to object, with RC_CONDS as a List of object.
            IDictionary<string, object> dic = obj as IDictionary<string, object>;
            // RC_OPT comes from the value's ToString, so a non-string value is stored as its text
            // form.
            if (dic.ContainsKey("RC_OPT"))
            {
                sqlConds.SetRcOpt(dic["RC_OPT"].ToString());
            }
            // RC_CONDS must be present and not null, and a value whose text form is empty is also
            // skipped.
            if (dic.ContainsKey("RC_CONDS")
                && dic["RC_CONDS"] != null
                && !string.IsNullOrEmpty(dic["RC_CONDS"].ToString()))
            {
                List<object> listObj = dic["RC_CONDS"] as List<object>;

                foreach (var item in listObj)
                {

                    IDictionary<string, object> dicItem = item as IDictionary<string, object>;
                    // A leaf has the keys FN, LC_OPT and VAL, and DATATYPE when it was serialized
                    // from a SqlCond. A nested group needs exactly two keys. Any other shape is
                    // skipped.
                    if (dicItem.Count == (dicItem.ContainsKey("DATATYPE") ? 4 : 3)
                        && dicItem.ContainsKey("FN")
                        && dicItem.ContainsKey("LC_OPT")
                        && dicItem.ContainsKey("VAL")
                        )
                    {
                        // VAL keeps the type Json.NET read, so a JSON integer arrives as a long
                        // rather than an int. A DATATYPE that is missing or not a string becomes
                        // null.
                        sqlConds.Add(dicItem["FN"].ToString(), dicItem["LC_OPT"].ToString(), dicItem["VAL"], dicItem.ContainsKey("DATATYPE") ? dicItem["DATATYPE"] as string : null);
                    }
                    else if (dicItem.Count == 2
                        && dicItem.ContainsKey("RC_OPT")
                        && dicItem.ContainsKey("RC_CONDS"))
                    {
                        // The nested group is attached before it is filled. The list holds a
                        // reference to it, so the recursive Convert fills the object already in
                        // place and the JSON array order is kept.
                        SqlConds sqlConds2 = new SqlConds();
                        sqlConds.Add(sqlConds2);
                        Convert(item, sqlConds2);
                    }
                }
            }
        }

        public string RC_OPT
        {
            get { return this.rc_opt; }
        }

        public List<Object> RC_CONDS
        {
            get { return this.rc_conds; }
        }

        public void SetRcOpt(string RC_OPT)
        {
            this.rc_opt = RC_OPT;
        }

        /// <summary>
        /// 增加一个条件
        /// </summary>
        /// <param name="FN">字段名</param>
        /// <param name="LC_OPT">字段与VAL的关系</param>
        /// <param name="VAL">值</param>
        public void Add(string FN, string LC_OPT, object VAL, string DATATYPE)
        {
            // The leaf Add overloads default an empty operator to "and" and create a missing list.
            // Add(SqlConds) and Add(SqlCond) below do neither, so they need rc_conds to exist
            // already.
            if (string.IsNullOrEmpty(this.rc_opt))
            {
                this.rc_opt = "and";
            }
            if (this.rc_conds == null)
            {
                this.rc_conds = new List<object>();
            }
            SqlCond sqlCond = new SqlCond(FN, LC_OPT, VAL, DATATYPE);
            this.rc_conds.Add(sqlCond);
        }
        /// <summary>
        /// 增加一个条件
        /// </summary>
        /// <param name="FN">字段名</param>
        /// <param name="LC_OPT">字段与VAL的关系</param>
        /// <param name="VAL">值</param>
        public void Add(string FN, string LC_OPT, object VAL)
        {
            if (string.IsNullOrEmpty(this.rc_opt))
            {
                this.rc_opt = "and";
            }
            if (this.rc_conds == null)
            {
                this.rc_conds = new List<object>();
            }
            SqlCond sqlCond = new SqlCond(FN, LC_OPT, VAL);
            this.rc_conds.Add(sqlCond);
        }

        /// <summary>
        /// 增加一个条件
        /// </summary>
        /// <param name="FN">字段名</param>
        /// <param name="VAL">值</param>
        public void Add(string FN, object VAL)
        {
            if (string.IsNullOrEmpty(this.rc_opt))
            {
                this.rc_opt = "and";
            }
            if (this.rc_conds == null)
            {
                this.rc_conds = new List<object>();
            }
            SqlCond sqlCond = new SqlCond(FN, VAL);
            this.rc_conds.Add(sqlCond);
        }

        public void Add(SqlConds sqlConds)
        {
            this.rc_conds.Add(sqlConds);
        }
        
        public void Add(SqlCond sqlCond)
        {
            this.rc_conds.Add(sqlCond);
        }
    }

    /// <summary>
    /// A single field test: FN is compared with VAL by LC_OPT. DATATYPE stays null unless the
    /// four-argument constructor sets it.
    /// </summary>
    public class SqlCond {
        public SqlCond(string FN, string LC_OPT, object VAL)
        {
            this.FN = FN;
            this.LC_OPT = LC_OPT;
            this.VAL = VAL;
        }

        public SqlCond(string FN, string LC_OPT, object VAL, string DATATYPE)
        {
            this.FN = FN;
            this.LC_OPT = LC_OPT;
            this.VAL = VAL;
            this.DATATYPE = DATATYPE;
        }

        public SqlCond(string FN, object VAL)
        {
            this.FN = FN; 
            this.LC_OPT = "=";
            this.VAL = VAL;
        }

        public string FN
        {
            get; set;
        }
        public string LC_OPT
        {
            get; set;
        }
        public Object VAL
        {
            get; set;
        }

        public string DATATYPE
        {
            get; set;
        }
    }

    public class SqlSorts : List<SqlSort>
    {
        /// <summary>
        /// Takes a JSON object of field-to-direction pairs, for example
        /// {"gc_orderno":"asc","name":"desc"}, and adds one SqlSort per pair. Null or empty input
        /// adds nothing. A string argument selects this overload over the base List.Add(SqlSort).
        /// </summary>
        public void Add(string jsonStr)
        {
            Dictionary<string, string> dic= JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonStr);
            if (dic == null || dic.Count <= 0)
                return;
            foreach(KeyValuePair<string, string> kv in dic)
            {
                this.Add(kv.Key, kv.Value);
            }
        }



        /// <summary>
        /// 添加排序
        /// </summary>
        /// <param name="field"></param>
        /// <param name="direction">排序方向,asc：顺序，desc：倒序</param>
        public void Add(string field, string direction)
        {
            // Each sort gets its own SqlSort because a SqlSort can hold FN and DIR only once.
            // Calling its Add again on the same instance throws, since Dictionary.Add rejects a
            // repeated key.
            SqlSort s = new SqlSort();
            s.Add(field, direction);
            base.Add(s);
        }

        /// <summary>
        /// 添加倒序排序
        /// </summary>
        /// <param name="field">排序字段名</param>
        public void AddDesc(string field)
        {

            this.Add(field, "desc");

        }

        /// <summary>
        /// 添加顺序排序
        /// </summary>
        /// <param name="field">排序字段名</param>
        public  void AddAsc(string field)
        {
            this.Add(field, "asc");
        }

        /// <summary>
        /// 添加排序
        /// </summary>
        /// <param name="field">排序字段名</param>
        /// <param name="direction">是否顺序排序，如果参数为true，则添加为顺序排序，如果为false，则添加倒序排序。</param>
        public  void Add(string field,bool direction)
        {
            // true gives "asc" and false gives "desc".
            if (direction)
            {
                this.Add(field, "asc");
            }
            else
            {
                this.Add(field, "desc");
            }
        }

        public string ToJsonString()
        {
            // The result is an array of objects, for example [{"FN":"gc_orderno","DIR":"asc"}].
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// One sort key stored as a two-entry dictionary with FN and DIR, so it serializes as a JSON
    /// object with those two keys.
    /// </summary>
    public class SqlSort : Dictionary<string, string>
    {

        public SqlSort()
        { 
        }

        public SqlSort(string field, string direction) 
        {   
            base.Add("FN", field);
            base.Add("DIR", direction);
        }

        public void Add(string field, string direction)
        {
            base.Add("FN", field);
            base.Add("DIR", direction);
        }


        public void Add(string field)
        {
            base.Add("FN", field);
            // With no direction given, DIR is "asc".
            base.Add("DIR", "asc");
        }

        /// <summary>
        /// Both properties read by key, so they throw KeyNotFoundException on a SqlSort made with
        /// the empty constructor and never filled.
        /// </summary>
        public string Field { get { return base["FN"]; } }
        public string Direction { get { return base["DIR"]; } }
    }

}
