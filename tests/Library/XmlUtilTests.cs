/*
 * Tests XmlUtil's attribute readers on one element with valid, empty, non-numeric and padded
 * values, along with its small markup builders, its escaping, and the string-based removal of
 * named nodes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Xunit;

namespace SylaBex.Tests
{
    public class XmlUtilTests
    {
        static XmlNode Node()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<r i='5' bad='x' e='' b=' Y ' d='2.5'/>");
            return doc.DocumentElement;
        }

        /// <summary>
        /// A missing attribute gives exist false and no error; an empty one exists and gives 0
        /// without error; a non-numeric one exists, gives 0 and returns the exception.
        /// </summary>
        [Theory]
        [InlineData("i", 5, true, false)]
        [InlineData("missing", 0, false, false)]
        [InlineData("e", 0, true, false)]
        [InlineData("bad", 0, true, true)]
        public void NodeAttrInt_ReportsExistAndError(string attr, int expected, bool exist, bool error)
        {
            bool ex1; Exception ex;
            Assert.Equal(expected, XmlUtil.NodeAttrInt(Node(), attr, out ex1, out ex));
            Assert.Equal(exist, ex1);
            Assert.Equal(error, ex != null);
        }

        [Fact]
        public void NodeAttr_TypedReaders()
        {
            XmlNode n = Node();
            Assert.Equal(5L, XmlUtil.NodeAttrLong(n, "i"));
            Assert.Equal(2.5m, XmlUtil.NodeAttrDecimal(n, "d"));
            Assert.True(XmlUtil.NodeAttrBool(n, "b"));
            // NodeAttrBool accepts the padded " Y " but not "5", so a digit is not read as true.
            Assert.False(XmlUtil.NodeAttrBool(n, "i"));
            // A padded, upper-case type name still selects int; with a null type name the raw
            // string is returned.
            Assert.Equal(5, XmlUtil.NodeAttrObject(n, "i", " INT "));
            Assert.Equal("x", XmlUtil.NodeAttrObject(n, "bad", null));
            Assert.Null(XmlUtil.NodeAttrValue(null, "i"));
        }

        [Fact]
        public void NodeAndAttrFormat()
        {
            Assert.Equal("<Data>v</Data>", XmlUtil.XmlNodeFormat("v"));
            Assert.Equal("<Country-CN>v</Country-CN>", XmlUtil.XmlNodeFormat("Country", "CN", "v"));
            Assert.Equal("<CN>v</CN>", XmlUtil.XmlNodeFormat("", "CN", "v"));
            Assert.Equal(" a='1'", XmlUtil.XmlAttrFormat("a", "1"));
            var d = new Dictionary<string, string> { { "a", "1" }, { "b", "2" } };
            Assert.Equal("<Item a='1' b='2'/>", XmlUtil.XmlAttrFormat(d));
        }

        /// <summary>
        /// A bare &amp; is escaped but an existing &amp;lt; is kept as is; decoding text with no
        /// entities returns it unchanged.
        /// </summary>
        [Theory]
        [InlineData("a & b &lt; <'\">", true, "a &amp; b &lt; &lt;&apos;&quot;&gt;")]
        [InlineData("&lt;a&gt; &amp; &quot;&apos;", false, "<a> & \"'")]
        [InlineData("a<b", false, "a<b")]
        public void FormatXmlText_BothDirections(string input, bool toXml, string expected)
        {
            Assert.Equal(expected, XmlUtil.FormatXmlText(input, toXml));
        }

        /// <summary>
        /// Only closed nodes are removed: an unclosed trailing &lt;a&gt; stays, and a start tag
        /// with attributes is not matched.
        /// </summary>
        [Theory]
        [InlineData("<a>1</a><b/><a>2</a>", "<b/>")]
        [InlineData("<a>1</a><a>2", "<a>2")]
        [InlineData("<a x='1'>1</a>", "<a x='1'>1</a>")]
        public void RemoveStringNode_RemovesClosedNodes(string xml, string expected)
        {
            Assert.Equal(expected, XmlUtil.RemoveStringNode(xml, "a"));
        }

        [Fact]
        public void RemoveStringNodeByPrefix_PassesOverNodesItCannotRemove()
        {
            // Runs on a task with a five-second limit, so a removal that never ends fails the test
            // instead of hanging; the self-closed node stays.
            var run = System.Threading.Tasks.Task.Run(() =>
                XmlUtil.RemoveStringNodeByPrefix("<Country-CN>v</Country-CN><Country-US/><Country-JP>w</Country-JP>", "Country"));
            Assert.True(run.Wait(5000), "the removal did not end");
            Assert.Equal("<Country-US/>", run.Result);
        }
    }
}
