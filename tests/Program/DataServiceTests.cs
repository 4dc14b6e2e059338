/*
 * Exercises the program's data calls end to end against the web service that WithDataService
 * starts on port 8733 from the seed tables. Each test either builds presenters with a null view or
 * calls WebService and WebServiceProvider directly. It then checks the rows, columns, paging
 * numbers or exception messages that come back. Tests that change process-wide settings
 * (GlobalValue data, the log config, the session id) put them back in finally blocks. Stopping the
 * service needs no restart, because xUnit builds a new instance, and so a new service, for every
 * test.
 */
using System;
using System.IO;
using System.Linq;
using SylaBex.AttendanceClassAccess;
using SylaBex.AttendanceClassAccess.Presenter;
using Xunit;

namespace SylaBex.Tests
{
    /// <summary>
    /// The program's data calls through the SOAP client to the data service stand-in.
    /// </summary>
    public class DataServiceTests : WithDataService
    {
        /// <summary>
        /// Takes each row's gc_name as a string, keeping list order, so a test can compare a whole
        /// result with one array.
        /// </summary>
        private static string[] Names(BindList list)
        {
            return list.Select(i => (string)i["gc_name"]).ToArray();
        }

        [Fact]
        public void ClassListHoldsOnlyCurrentClassesInOrder()
        {
            // The provider and LoginPresenter must both return these names in exactly this order.
            var expected = new[] { "小一班", "中一班", "大一班", "托一班" };
            Assert.Equal(expected, Names(WebServiceProvider.GetClassList()));
            Assert.Equal(expected, Names(new LoginPresenter(null).GetClassList()));
        }

        [Fact]
        public void AddressAndResourceServerAreReadFromGlobalParam()
        {
            var login = new LoginPresenter(null);
            // The provider and MainPresenter hand back the parameter as a list, hence Single().
            // LoginPresenter returns the row itself.
            Assert.Equal("127.0.0.1", WebServiceProvider.GetAttendanceServerAddress().Single()["param_value"]);
            Assert.Equal("127.0.0.1", login.GetAttAddress()["param_value"]);
            Assert.Equal("127.0.0.1", new MainPresenter(null).GetAttAddress().Single()["param_value"]);
            Assert.Equal("http://127.0.0.1:8733/resource/", login.GetResourceServer()["param_value"]);
            Assert.Equal("http://127.0.0.1:8733/resource/", Common.GetGlobalValue("resourceserver"));
            // An unknown key is expected to give an empty string rather than null or an exception.
            Assert.Equal("", Common.GetGlobalValue("no-such-key"));
        }

        [Fact]
        public void EditAttAddressSavesRow2027()
        {
            var login = new LoginPresenter(null);
            // Writes through the presenter and reads back through the same one. The row must still
            // carry param_id 2027 with the new value.
            login.EditAttAddress("127.0.0.3");
            var row = login.GetAttAddress();
            Assert.Equal(new object[] { "2027", "127.0.0.3" }, new[] { row["param_id"], row["param_value"] });
        }

        [Fact]
        public void WithoutLicenceNoKindergartenAndNotRegistered()
        {
            // With no licence registered, the presenter reports unregistered and returns no
            // kindergarten row.
            var login = new LoginPresenter(null);
            Assert.False(login.IsRegistered());
            Assert.Null(login.GetKindergarten());
        }

        [Fact]
        public void QueryAppliesConditionsSortsColumnsAndPaging()
        {
            var sorts = new SqlSorts();
            sorts.AddAsc("gc_orderno");
            // Asks for page number and page size both 2, over rows with gc_gradua 0, sorted by
            // gc_orderno and limited to gc_name. Four rows match, so there are 2 pages and page 2
            // holds the third and fourth names. Being the last page, it has no next one.
            var page = WebService.RetrieveQueryData("Gradeclass", "gc_name", 2, 2, new SqlConds("and", "gc_gradua", "0"), sorts);

            Assert.Equal(new[] { "大一班", "托一班" }, Names(page.PAGE_CONTENT));
            // Only the requested column comes back, not the whole row.
            Assert.Equal(new[] { "gc_name" }, page.PAGE_CONTENT.Columns);
            Assert.Equal(new[] { 4, 2, 2 }, new[] { page.TOTAL_ELEMENTS, page.TOTAL_PAGES, page.NUMBER });
            Assert.True(page.LAST_PAGE && !page.NEXT_PAGE);
        }

        [Fact]
        public void InsertedAndDeletedRowsReachTheService()
        {
            var item = new BindItem();
            item.Add("gc_id", "9");
            item.Add("gc_name", "新班");
            item.Add("gc_gradua", "0");
            item.Add("gc_orderno", "0");
            // InsertData is expected to return one result whose RN names the table, and the new
            // class must then come first in the class list.
            var saved = WebService.InsertData("", "Gradeclass", item);
            Assert.Equal("Gradeclass", saved.Single().RN);
            Assert.Equal("新班", Names(WebServiceProvider.GetClassList())[0]);

            // Delete marks the row in the list and SaveData sends that change. Afterwards a lookup
            // by gc_id 9 must give null.
            var list = WebService.RetrieveBindList("Gradeclass", new SqlConds("and", "gc_id", "9"));
            list.Delete(list[0]);
            WebService.SaveData("", "Gradeclass", list);
            Assert.Null(WebService.RetrieveBindItem("Gradeclass", new SqlConds("and", "gc_id", "9")));
        }

        [Fact]
        public void ServiceExceptionBecomesExceptionWithItsMessage()
        {
            // A fault for an unknown table reaches the caller as a plain Exception whose message
            // still names the table.
            var ex = Assert.Throws<Exception>(() => WebService.RetrieveBindList("NoSuchTable"));
            Assert.Contains("NoSuchTable", ex.Message);
        }

        [Fact]
        public void StoppedServiceGivesNetworkInterrupted()
        {
            // With the service down, the call must fail with exactly this network-interrupted
            // message.
            Service.Stop();
            var ex = Assert.Throws<Exception>(() => WebService.RetrieveBindList("GlobalParam"));
            Assert.Equal("网络中断，请稍后重试!", ex.Message);
        }

        [Fact]
        public void PssGoesToTheRestRouteOnlyWhenConfigured()
        {
            var values = SylaBex.GlobalValue.Instance.Datas;
            // Without a pssserver value, the PSS route yields an empty service string. With one
            // set, the same GlobalParam query goes through it and still finds row 2027. The value
            // lives in shared GlobalValue data, so it is removed again in finally.
            values.Remove("pssserver");
            Assert.Equal("", Common.GetWebServiceStr("", "2023", "", ServiceEnum.PSS));

            values["pssserver"] = "http://127.0.0.1:8733/";
            try
            {
                var rows = WebService.RetrieveBindList("GlobalParam", new SqlConds("and", "param_id", "2027"), ServiceEnum.PSS);
                Assert.Equal("attendserviceip", rows.Single()["param_key"]);
            }
            finally
            {
                values.Remove("pssserver");
            }
        }

        [Fact]
        public void DebugLogHoldsTheRequestWithTheSessionMasked()
        {
            // Turns debug logging on by editing log.xml and reloading, makes one call with a known
            // session id, then restores both before reading. Only text appended after the recorded
            // length is checked, so earlier entries in the day's log cannot affect the result. The
            // request must show IO_ID 2023 and a masked session, and the real id must not appear.
            var config = Path.Combine(DirectoryUtil.GetAppDirectory(), "config/base/log.xml");
            var original = File.ReadAllText(config);
            var log = Path.Combine(DirectoryUtil.GetAppDirectory(), "Log/Debug", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            var before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            try
            {
                File.WriteAllText(config, original.Replace("<isdebug>0</isdebug>", "<isdebug>1</isdebug>"));
                LogMgr.Instance.LoadSet();
                SylaBex.GlobalValue.Instance.SessionId = "session-4711";
                WebServiceProvider.GetClassList();
            }
            finally
            {
                SylaBex.GlobalValue.Instance.SessionId = "";
                File.WriteAllText(config, original);
                LogMgr.Instance.LoadSet();
            }
            var written = File.ReadAllText(log).Substring(before);
            Assert.Contains("\"SESSION_ID\":\"******\"", written);
            Assert.Contains("\"IO_ID\":\"2023\"", written);
            Assert.DoesNotContain("session-4711", written);
        }
    }
}
