/*
 * Checks the data-layer rules without any service: how BindItem status changes, which rows
 * OptTableList sends, how BindList gets its columns, how SqlConds parses nested JSON and how
 * SqlSorts keeps order.
 */
using System;
using System.Linq;
using SylaBex.AttendanceClassAccess;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// The rules the data service calls rest on: row status, what a save sends, columns, conditions, sorts.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void BindItemStatusFollowsChanges()
        {
            // Rows loaded from JSON start as Normal and become Modify when edited. A row marked
            // New stays New through an add and a remove.
            var loaded = new BindList("[{\"a\":\"1\"}]")[0];
            Assert.Equal(StatusType.Normal, loaded.Status);
            loaded["a"] = "2";
            Assert.Equal(StatusType.Modify, loaded.Status);

            var added = new BindItem();
            added.Status = StatusType.New;
            added.Add("a", "1");
            added.Remove("a");
            Assert.Equal(StatusType.New, added.Status);
        }

        [Fact]
        public void OptTableSendsOnlyChangedRowsWithTheirStatus()
        {
            // Of three rows, the first is untouched, the second edited and the third deleted.
            // Deleting a row that is not in the list adds nothing. So exactly two records go out,
            // Modify then Delete, and the edited one carries its new value.
            var list = new BindList("[{\"id\":\"1\"},{\"id\":\"2\"},{\"id\":\"3\"}]");
            list[1]["id"] = "22";
            list.Delete(list[2]);
            list.Delete(new BindItem());

            var table = new OptTableList("T", list).Single();
            Assert.Equal(new[] { "Modify", "Delete" }, table.RDS.Select(r => r.OT));
            Assert.Equal("22", table.RDS[0].RD["id"]);

            // AddCol keeps the order in which columns were first added, ignores a repeat and joins
            // the names with commas.
            table.AddCol("gc_id");
            table.AddCol("name");
            table.AddCol("id");
            table.AddCol("gc_id");
            Assert.Equal("gc_id,name,id", table.COL);
        }

        [Fact]
        public void BindListTakesColumnsFromTheFirstRowAndAddsByPosition()
        {
            // Columns come from the first row only, so c is not among them. Add fills values by
            // column position and throws when given one value for two columns.
            var list = new BindList("[{\"a\":\"1\",\"b\":\"2\"},{\"c\":\"3\"}]");
            Assert.Equal(new[] { "a", "b" }, list.Columns);

            var item = list.Add("x", "y");
            Assert.Equal("x", item["a"]);
            Assert.Equal("y", item["b"]);
            Assert.Throws<ArgumentException>(() => list.Add("only one"));
        }

        [Fact]
        public void SqlCondsAreBuiltFromJsonWithNestedGroups()
        {
            // The third entry has only FN and is dropped, leaving two conditions. The JSON number
            // 1 parses as a long, which is why 1L is expected.
            var conds = new SqlConds("{\"RC_OPT\":\"or\",\"RC_CONDS\":[{\"FN\":\"a\",\"LC_OPT\":\">\",\"VAL\":1},"
                + "{\"RC_OPT\":\"and\",\"RC_CONDS\":[{\"FN\":\"b\",\"LC_OPT\":\"=\",\"VAL\":\"x\"}]},{\"FN\":\"skipped\"}]}");

            Assert.Equal("or", conds.RC_OPT);
            Assert.Equal(2, conds.RC_CONDS.Count);
            var leaf = (SqlCond)conds.RC_CONDS[0];
            Assert.Equal(new object[] { "a", ">", 1L }, new[] { leaf.FN, leaf.LC_OPT, leaf.VAL });
            var group = (SqlConds)conds.RC_CONDS[1];
            Assert.Equal("and", group.RC_OPT);
            Assert.Equal("b", ((SqlCond)group.RC_CONDS.Single()).FN);

            // Conditions built in code, including the data type passed to Add, must survive a
            // round trip through Json.NET.
            var typed = new SqlConds("and", "c", ">", 2);
            typed.Add("d", "<", 5, "int");
            var copy = new SqlConds(Newtonsoft.Json.JsonConvert.SerializeObject(typed));
            Assert.Equal(new[] { "c", "d" }, copy.RC_CONDS.Cast<SqlCond>().Select(c => c.FN));
            Assert.Equal("int", ((SqlCond)copy.RC_CONDS[1]).DATATYPE);
        }

        [Fact]
        public void SqlSortsKeepOrderAndDirection()
        {
            var sorts = new SqlSorts();
            sorts.Add("a", true);
            sorts.Add("b", false);
            sorts.AddDesc("c");
            sorts.Add("{\"d\":\"asc\",\"e\":\"desc\"}");

            // Sorts added by flag, by AddDesc and from a JSON object all keep insertion order,
            // with JSON keys taken in the order they are written.
            Assert.Equal("a asc,b desc,c desc,d asc,e desc", string.Join(",", sorts.Select(s => s.Field + " " + s.Direction)));
        }
    }
}
