// Stand-in for the data web service (SOAP GenericRequestWebService): the tables in memory,
// the query (IO_ID 2023) and the save (IO_ID 2024) over them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace NkService
{
    /// <summary>An error answered to the caller as an EXCEPTION reply.</summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message, string cause) : base(message)
        {
            Cause = cause;
        }

        public string Cause { get; private set; }
    }

    /// <summary>One table: its key field and its rows.</summary>
    public class Table
    {
        public string Key;
        public List<JObject> Rows = new List<JObject>();

        public Table Clone()
        {
            var t = new Table { Key = Key };
            foreach (var row in Rows)
            {
                t.Rows.Add((JObject)row.DeepClone());
            }
            return t;
        }
    }

    /// <summary>
    /// The tables, loaded from a seed file shaped {"Name":{"key":"field","rows":[{...}]}}.
    /// All access goes through one lock.
    /// </summary>
    public class DataStore
    {
        private readonly object sync = new object();
        private Dictionary<string, Table> tables;

        public DataStore(string seedFile)
        {
            var seed = ParseObject(File.ReadAllText(seedFile, Encoding.UTF8));
            tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            foreach (var prop in seed.Properties())
            {
                var t = new Table();
                var def = prop.Value as JObject;
                if (def == null)
                {
                    throw new InvalidDataException("seed table " + prop.Name + " is not an object");
                }
                t.Key = (string)def["key"];
                var rows = def["rows"] as JArray;
                if (rows != null)
                {
                    foreach (var row in rows)
                    {
                        t.Rows.Add((JObject)row);
                    }
                }
                tables[prop.Name] = t;
            }
        }

        /// <summary>Rows of a table whose field equals one of the values (string comparison).</summary>
        public JArray Select(string tableName, string field, IEnumerable<string> values)
        {
            var set = new HashSet<string>(values.Where(v => v != null));
            lock (sync)
            {
                var result = new JArray();
                Table t;
                if (tables.TryGetValue(tableName, out t))
                {
                    foreach (var row in t.Rows)
                    {
                        var v = Text(Field(row, field));
                        if (v != null && set.Contains(v))
                        {
                            result.Add(row.DeepClone());
                        }
                    }
                }
                return result;
            }
        }

        // ---------------------------------------------------------------- query (2023)

        /// <summary>Applies a SqlQuery (RN, COL, ORD, RC_CONDS, PAGE) and returns a QueryData object.</summary>
        public JObject Query(JObject q)
        {
            var rn = (string)q["RN"];
            if (string.IsNullOrEmpty(rn))
            {
                throw new ServiceException("查询缺少表名", "RN is empty");
            }
            List<JObject> rows;
            lock (sync)
            {
                var t = GetTable(tables, rn);
                var conds = q["RC_CONDS"] as JObject;
                rows = t.Rows.Where(r => conds == null || Match(r, conds)).Select(r => (JObject)r.DeepClone()).ToList();
            }

            var ord = q["ORD"] as JArray;
            if (ord != null && ord.Count > 0)
            {
                rows = Sort(rows, ord);
            }

            var col = (string)q["COL"];
            if (!string.IsNullOrWhiteSpace(col))
            {
                var names = col.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                rows = rows.Select(r =>
                {
                    var o = new JObject();
                    foreach (var n in names)
                    {
                        var v = Field(r, n);
                        o[n] = v == null ? JValue.CreateNull() : v.DeepClone();
                    }
                    return o;
                }).ToList();
            }

            var page = q["PAGE"] as JObject;
            int pageNum = page == null ? 1 : ToInt(page["PAGENUM"], "PAGE.PAGENUM");
            int rowCount = page == null ? 0 : ToInt(page["ROWCOUNT"], "PAGE.ROWCOUNT");
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            int total = rows.Count;
            int size = rowCount > 0 ? rowCount : total;
            int totalPages = rowCount > 0 ? Math.Max(1, (total + rowCount - 1) / rowCount) : 1;
            var content = rowCount > 0
                ? rows.Skip((int)Math.Min(int.MaxValue, (long)(pageNum - 1) * rowCount)).Take(rowCount).ToList()
                : (pageNum == 1 ? rows : new List<JObject>());

            var result = new JObject();
            result["FIRST_PAGE"] = pageNum == 1;
            result["LAST_PAGE"] = pageNum >= totalPages;
            result["NEXT_PAGE"] = pageNum < totalPages;
            result["PREVIOUS_PAGE"] = pageNum > 1;
            result["NUMBER"] = pageNum;
            result["NUMBER_OF_ELEMENTS"] = content.Count;
            result["SIZE"] = size;
            result["TOTAL_ELEMENTS"] = total;
            result["TOTAL_PAGES"] = totalPages;
            result["PAGE_CONTENT"] = new JArray(content);
            result["sort"] = ord == null ? JValue.CreateNull() : ord.DeepClone();
            return result;
        }

        private static bool Match(JObject row, JObject group)
        {
            var items = group["RC_CONDS"] as JArray;
            if (items == null || items.Count == 0)
            {
                return true;
            }
            var opt = ((string)group["RC_OPT"] ?? "").Trim().ToLowerInvariant();
            if (opt == "")
            {
                opt = "and";
            }
            if (opt != "and" && opt != "or")
            {
                throw new ServiceException("不支持的条件连接符: " + opt, "RC_OPT must be and/or");
            }
            foreach (var item in items)
            {
                var o = item as JObject;
                if (o == null)
                {
                    throw new ServiceException("条件格式错误", "RC_CONDS entry is not an object: " + item.ToString());
                }
                bool m = o["FN"] != null ? MatchLeaf(row, o) : Match(row, o);
                if (opt == "and" && !m)
                {
                    return false;
                }
                if (opt == "or" && m)
                {
                    return true;
                }
            }
            return opt == "and";
        }

        private static bool MatchLeaf(JObject row, JObject cond)
        {
            var fn = (string)cond["FN"];
            var op = ((string)cond["LC_OPT"] ?? "=").Trim().ToLowerInvariant();
            var left = Text(Field(row, fn));
            var right = Text(cond["VAL"]);
            switch (op)
            {
                case "=":
                    return CompareNullable(left, right) == 0;
                case "<>":
                case "!=":
                    return CompareNullable(left, right) != 0;
                case ">":
                    return left != null && right != null && Compare(left, right) > 0;
                case "<":
                    return left != null && right != null && Compare(left, right) < 0;
                case ">=":
                    return left != null && right != null && Compare(left, right) >= 0;
                case "<=":
                    return left != null && right != null && Compare(left, right) <= 0;
                case "like":
                    return left != null && right != null && Like(left, right);
                default:
                    throw new ServiceException("不支持的比较运算符: " + op, "LC_OPT of field " + fn);
            }
        }

        private static bool Like(string value, string pattern)
        {
            var re = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(value, re, RegexOptions.Singleline);
        }

        private static List<JObject> Sort(List<JObject> rows, JArray ord)
        {
            IOrderedEnumerable<JObject> sorted = null;
            foreach (var s in ord)
            {
                var fn = (string)s["FN"];
                var dir = ((string)s["DIR"] ?? "asc").Trim().ToLowerInvariant();
                if (dir != "asc" && dir != "desc" && dir != "")
                {
                    throw new ServiceException("不支持的排序方向: " + dir, "DIR of field " + fn);
                }
                bool desc = dir == "desc";
                Func<JObject, string> key = r => Text(Field(r, fn));
                var cmp = Comparer<string>.Create(CompareNullable);
                if (sorted == null)
                {
                    sorted = desc ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp);
                }
                else
                {
                    sorted = desc ? sorted.ThenByDescending(key, cmp) : sorted.ThenBy(key, cmp);
                }
            }
            return sorted.ToList();
        }

        // ---------------------------------------------------------------- save (2024)

        /// <summary>Applies {"content":[{RN,OP,COL,RDS:[{OT,RD}]}]} all or nothing; returns [{RN,RDS}].</summary>
        public JArray Save(JObject request)
        {
            var content = request["content"] as JArray;
            if (content == null)
            {
                throw new ServiceException("保存数据格式错误", "content is not an array");
            }
            lock (sync)
            {
                // Work on copies so that a failing row leaves every table as it was.
                var work = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
                foreach (var kv in tables)
                {
                    work[kv.Key] = kv.Value.Clone();
                }
                var result = new JArray();
                foreach (var item in content)
                {
                    var opt = item as JObject;
                    if (opt == null)
                    {
                        throw new ServiceException("保存数据格式错误", "content entry is not an object");
                    }
                    var rn = (string)opt["RN"];
                    var table = GetTable(work, rn);
                    var saved = new JArray();
                    var rds = opt["RDS"] as JArray ?? new JArray();
                    foreach (var rdItem in rds)
                    {
                        saved.Add(SaveRow(rn, table, rdItem as JObject));
                    }
                    var rt = new JObject();
                    rt["RN"] = rn;
                    rt["RDS"] = saved;
                    result.Add(rt);
                }
                tables = work;
                return result;
            }
        }

        private static JObject SaveRow(string rn, Table table, JObject row)
        {
            var ot = row == null ? null : (string)row["OT"];
            var rd = row == null ? null : row["RD"] as JObject;
            if (rd == null)
            {
                throw new ServiceException("保存数据格式错误", rn + ": row without RD (OT " + ot + ")");
            }
            var keyField = !string.IsNullOrEmpty(table.Key) ? table.Key
                : rd.Properties().Select(p => p.Name).FirstOrDefault();
            if (keyField == null)
            {
                throw new ServiceException("保存数据格式错误", rn + ": empty RD");
            }
            var keyValue = Text(Field(rd, keyField));
            int index = keyValue == null ? -1 : table.Rows.FindIndex(r => Text(Field(r, keyField)) == keyValue);
            switch (ot)
            {
                case "New":
                    {
                        var added = (JObject)rd.DeepClone();
                        if (string.IsNullOrEmpty(keyValue))
                        {
                            added[keyField] = NextKey(table, keyField);
                        }
                        else if (index >= 0)
                        {
                            throw new ServiceException("数据已存在: " + rn + " " + keyField + "=" + keyValue, "duplicate key on New");
                        }
                        table.Rows.Add(added);
                        return (JObject)added.DeepClone();
                    }
                case "Modify":
                    {
                        if (index < 0)
                        {
                            throw new ServiceException("数据不存在: " + rn + " " + keyField + "=" + keyValue, "no row to Modify");
                        }
                        var target = table.Rows[index];
                        foreach (var p in rd.Properties())
                        {
                            var existing = target.Property(p.Name) ?? target.Properties()
                                .FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                            if (existing != null)
                            {
                                existing.Value = p.Value.DeepClone();
                            }
                            else
                            {
                                target[p.Name] = p.Value.DeepClone();
                            }
                        }
                        return (JObject)target.DeepClone();
                    }
                case "Delete":
                    {
                        if (index < 0)
                        {
                            throw new ServiceException("数据不存在: " + rn + " " + keyField + "=" + keyValue, "no row to Delete");
                        }
                        var removed = table.Rows[index];
                        table.Rows.RemoveAt(index);
                        return removed;
                    }
                default:
                    throw new ServiceException("不支持的操作类型: " + ot, rn + ": OT must be New, Modify or Delete");
            }
        }

        private static string NextKey(Table table, string keyField)
        {
            decimal max = 0;
            foreach (var r in table.Rows)
            {
                decimal d;
                if (decimal.TryParse(Text(Field(r, keyField)), NumberStyles.Number, CultureInfo.InvariantCulture, out d) && d > max)
                {
                    max = d;
                }
            }
            return (Math.Floor(max) + 1).ToString(CultureInfo.InvariantCulture);
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>Parses a JSON object keeping dates as text and decimals exact.</summary>
        public static JObject ParseObject(string json)
        {
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                DateParseHandling = Newtonsoft.Json.DateParseHandling.None,
                FloatParseHandling = Newtonsoft.Json.FloatParseHandling.Decimal
            };
            var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<JToken>(json, settings) as JObject;
            if (obj == null)
            {
                throw new ServiceException("数据格式错误", "not a JSON object");
            }
            return obj;
        }

        private static Table GetTable(Dictionary<string, Table> set, string name)
        {
            Table t;
            if (string.IsNullOrEmpty(name) || !set.TryGetValue(name, out t))
            {
                throw new ServiceException("表不存在: " + name, "unknown table " + name);
            }
            return t;
        }

        private static JToken Field(JObject row, string name)
        {
            if (name == null)
            {
                return null;
            }
            return row.GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A value as text (null for missing or JSON null).</summary>
        private static string Text(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null || t.Type == JTokenType.Undefined)
            {
                return null;
            }
            var v = t as JValue;
            if (v == null)
            {
                return t.ToString(Newtonsoft.Json.Formatting.None);
            }
            if (v.Type == JTokenType.Boolean)
            {
                return (bool)v.Value ? "true" : "false";
            }
            return Convert.ToString(v.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>Numbers numerically when both sides are numeric, otherwise ordinal text.</summary>
        private static int Compare(string a, string b)
        {
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
                return x.CompareTo(y);
            }
            return string.CompareOrdinal(a, b);
        }

        private static int CompareNullable(string a, string b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            return Compare(a, b);
        }

        private static int ToInt(JToken t, string what)
        {
            var s = Text(t);
            if (s == null)
            {
                return 0;
            }
            int n;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                throw new ServiceException("分页参数错误: " + what, what + " is not an integer: " + s);
            }
            return n;
        }
    }
}
