/*
 * Builds XML fragments as plain strings and reads typed values from XmlNode attributes and child
 * elements. Names can carry a prefix joined by XmlFlagSeparator, which RemoveStringNodeByPrefix
 * later uses to strip whole groups of elements from XML text. FormatXmlText escapes and unescapes
 * the five predefined entities through the index-paired xmlChar and strChar arrays. The readers
 * turn missing or empty values into 0, false or null instead of throwing, except that the ChNode
 * number readers let parse errors through.
 */
using System.Xml;
using System;
using System.Collections.Generic;
using System.Text;

namespace SylaBex
{
    /// <summary>
    /// Xml转换类
    /// </summary>
    public class XmlUtil
    {

        /// <summary>
        /// 前缀阀定字符
        /// 样例:Country-CN
        /// 作用:区分集合与节点名称用,属性值中包含此字符会导致节点名会出错.
        /// </summary>
        public const string XmlFlagSeparator = "-";
        /// <summary>
        /// Declaration headers for callers to put in front of built XML text; no method in this
        /// class adds them.
        /// </summary>
        public const string XmlGB2312 = "<?xml version='1.0' encoding='GB2312'?>";
        public const string XmlUTF8 = "<?xml version='1.0' encoding='UTF-8'?>";
        /// <summary>
        /// Paired by index with strChar, so xmlChar[i] is the entity for strChar[i]; index 0 must
        /// stay the ampersand, because FormatXmlText escapes it separately and decodes it last.
        /// </summary>
        private static string[] xmlChar = new string[] { "&amp;", "&apos;", "&gt;", "&lt;", "&quot;" };
        private static string[] strChar = new string[] { "&", "'", ">", "<", "\"" };
        #region 构成节点名称区域

        /// <summary>
        /// 加上前缀,成节点名称
        /// </summary>
        /// <param name="flagPrefix">前缀标识,+PointSeparator+</param>
        /// <param name="key">节点名称</param>
        public static string Compose(string flagPrefix, string key)
        {
            // Compose("A", "b") gives "A-b"; an empty prefix returns the key alone, with no
            // separator.
            if (ArgumentCheck.CheckEmptyString(flagPrefix)) return key;
            return flagPrefix + XmlFlagSeparator + key;
        }

        #endregion

        #region 格式与属性读取区域

        public static string XmlNodeFormat(string val)
        {
            // The value is wrapped in a fixed Data element and is not escaped.
            return string.Format("<Data>{0}</Data>", val);
        }

        public static string XmlNodeFormat(string key, string val)
        {
            // Neither key nor value is escaped, so text holding < or & must go through
            // FormatXmlText first.
            return string.Format("<{0}>{1}</{0}>", key, val);
        }

        public static string XmlNodeFormat(string flagPrefix, string key, string val)
        {
            // XmlNodeFormat("A", "b", "1") gives "<A-b>1</A-b>".
            return XmlNodeFormat(Compose(flagPrefix, key), val);
        }

        public static string XmlAttrFormat(string key, string val)
        {
            // The value is wrapped in single quotes, so an apostrophe inside it has to be escaped
            // as &apos;.
            return string.Format(" {0}='{1}'", key, val);
        }

        /// <summary>
        /// Builds one self-closing Item element with an attribute per pair in dictionary
        /// enumeration order, such as &lt;Item a='1' b='2'/&gt;; an empty dictionary gives
        /// &lt;Item/&gt;, and values are not escaped here.
        /// </summary>
        public static string XmlAttrFormat(Dictionary<string, string> pairs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<Item");
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                sb.Append(XmlAttrFormat(pair.Key, pair.Value));
            }
            sb.Append("/>");
            return sb.ToString();
        }

        /// <summary>
        /// 读取字符属性
        /// </summary>
        /// <param name="_node">节点</param>
        /// <param name="attr">属性名称</param>
        public static string NodeAttrValue(XmlNode _node, string attr)
        {
            if (_node == null) return null;
            if (attr == null || attr.Length == 0) return null;

            // A missing attribute gives null while one present but empty gives an empty string,
            // which the typed readers below tell apart.
            XmlAttribute xatt = _node.Attributes[attr];
            if (xatt == null) return null;

            return xatt.Value;
        }

        /// <summary>
        /// 读取int类型属性
        /// </summary>
        /// <param name="_node">节点</param>
        /// <param name="attr">属性名称</param>
        /// <param name="exist">属性是否存在</param>
        /// <param name="ex">转换抛出的异常</param>
        /// <returns>属性对应值</returns>
        public static int NodeAttrInt(XmlNode _node, string attr, out bool exist, out Exception ex)
        {
            // exist is false only when no value is found (missing attribute, null node or blank
            // name), and ex is set only when parsing fails. An empty value gives 0 with exist true
            // and ex null; "12a" or an out-of-range "9999999999" gives 0 with ex holding the
            // FormatException or OverflowException.
            exist = true;
            ex = null;
            string tmpVal = NodeAttrValue(_node, attr);
            if (tmpVal == null)
            {
                exist = false;
                return 0;
            }
            if (tmpVal.Length == 0) return 0;
            try
            {
                // int.Parse follows the current culture and allows white space around the digits.
                return int.Parse(tmpVal);
            }
            catch (Exception e)
            {
                ex = e;
                return 0;
            }
        }

        /// <summary>
        /// Discards exist and ex, so missing, empty and unparsable values all read as 0.
        /// </summary>
        public static int NodeAttrInt(XmlNode _node, string attr)
        {
            bool exist = false;
            Exception ex = null;
            return NodeAttrInt(_node, attr, out exist, out ex);
        }

        /// <summary>
        /// Same contract as NodeAttrInt, parsed as long.
        /// </summary>
        public static long NodeAttrLong(XmlNode _node, string attr, out bool exist, out Exception ex)
        {
            exist = true;
            ex = null;
            string tmpVal = NodeAttrValue(_node, attr);
            if (tmpVal == null)
            {
                exist = false;
                return 0;
            }

            if (tmpVal.Length == 0) return 0;
            try
            {
                return long.Parse(tmpVal);
            }
            catch (Exception e)
            {
                ex = e;
                return 0;
            }
        }

        public static long NodeAttrLong(XmlNode _node, string attr)
        {
            bool exist = false;
            Exception ex = null;
            return NodeAttrLong(_node, attr, out exist, out ex);
        }

        /// <summary>
        /// Same contract as NodeAttrInt, parsed with decimal.Parse, which uses the current
        /// culture's separators.
        /// </summary>
        public static decimal NodeAttrDecimal(XmlNode _node, string attr, out bool exist, out Exception ex)
        {
            exist = true;
            ex = null;
            string tmpVal = NodeAttrValue(_node, attr);
            if (tmpVal == null)
            {
                exist = false;
                return 0;
            }

            if (tmpVal.Length == 0) return 0;
            try
            {
                return decimal.Parse(tmpVal);
            }
            catch (Exception e)
            {
                ex = e;
                return 0;
            }
        }

        public static decimal NodeAttrDecimal(XmlNode _node, string attr)
        {
            bool exist = false;
            Exception ex = null;
            return NodeAttrDecimal(_node, attr, out exist, out ex);
        }

        /// <summary>
        /// Same contract as NodeAttrInt, parsed as double.
        /// </summary>
        public static double NodeAttrDouble(XmlNode _node, string attr, out bool exist, out Exception ex)
        {
            exist = true;
            ex = null;
            string tmpVal = NodeAttrValue(_node, attr);
            if (tmpVal == null)
            {
                exist = false;
                return 0;
            }

            if (tmpVal.Length == 0) return 0;
            try
            {
                return double.Parse(tmpVal);
            }
            catch (Exception e)
            {
                ex = e;
                return 0;
            }
        }

        public static double NodeAttrDouble(XmlNode _node, string attr)
        {
            bool exist = false;
            Exception ex = null;
            return NodeAttrDouble(_node, attr, out exist, out ex);
        }

        /// <summary>
        /// Same contract as NodeAttrInt, parsed as float.
        /// </summary>
        public static float NodeAttrFloat(XmlNode _node, string attr, out bool exist, out Exception ex)
        {
            exist = true;
            ex = null;
            string tmpVal = NodeAttrValue(_node, attr);
            if (tmpVal == null)
            {
                exist = false;
                return 0;
            }

            if (tmpVal.Length == 0) return 0;
            try
            {
                return float.Parse(tmpVal);
            }
            catch (Exception e)
            {
                ex = e;
                return 0;
            }
        }

        public static float NodeAttrFloat(XmlNode _node, string attr)
        {
            bool exist = false;
            Exception ex = null;
            return NodeAttrFloat(_node, attr, out exist, out ex);
        }

        public static bool NodeAttrBool(XmlNode _node, string attr)
        {
            string tmp = NodeAttrValue(_node, attr);
            if (tmp == null || tmp.Length == 0) return false;
            tmp = tmp.Trim().ToLower();
            // Accepts true, t, yes, y and 1 after trimming and lowercasing, so " Yes " is true;
            // every other value, such as "on", and a missing attribute read as false.
            if (tmp == "true" || tmp == "t" || tmp == "yes" || tmp == "y" || tmp == "1") return true;
            return false;
        }

        public static object NodeAttrObject(XmlNode node, string attr, string type)//在此方法中不处理异常，抛出异常
        {
            // The type name is trimmed and matched case-insensitively; a blank name and any
            // unrecognised name, such as "date", return the raw attribute string.
            if (type == null || type.Trim().Length == 0) type = "string";

            type = type.Trim().ToLower();
            switch (type)
            {
                // The numeric branches use the readers without out parameters, so an unparsable
                // value comes back as a boxed 0 rather than an exception.
                case "int":
                case "int32":
                    return XmlUtil.NodeAttrInt(node, attr);
                case "long":
                case "int64":
                    return XmlUtil.NodeAttrLong(node, attr);
                case "decimal":
                case "number":
                    return XmlUtil.NodeAttrDecimal(node, attr);
                case "double":
                    return XmlUtil.NodeAttrDouble(node, attr);
                case "float":
                    return XmlUtil.NodeAttrFloat(node, attr);
                case "bool":
                case "boolean":
                    return XmlUtil.NodeAttrBool(node, attr);
                default:
                    return XmlUtil.NodeAttrValue(node, attr);
            }
        }


        #endregion

        #region 子节点读取区域


        /// <summary>
        /// 读取节点的子节点字符值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="name">子节点名称</param>
        public static string ChNodeText(XmlNode node, string name)
        {
            // A node without children gives null before any XPath lookup runs.
            if (node == null || node.ChildNodes.Count == 0 || name == null || name.Length == 0) return null;

            // name is an XPath expression relative to node, so "a/b" reaches a grandchild;
            // InnerText of the first match joins all of its descendant text.
            XmlNode chNode = node.SelectSingleNode(name);
            if (chNode == null) return null;

            return chNode.InnerText;
        }

        public static int ChNodeInt(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            // Only null or zero-length text gives 0; anything else, even white space, goes to
            // int.Parse, which throws FormatException or OverflowException.
            if (tmp == null || tmp.Length == 0) return 0;
            return int.Parse(tmp);
        }

        public static long ChNodeLong(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            // Same rule as ChNodeInt, parsed as long.
            if (tmp == null || tmp.Length == 0) return 0;
            return long.Parse(tmp);
        }

        public static decimal ChNodeDecimal(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            // Here white-space-only text also counts as empty and gives 0; other bad text makes
            // decimal.Parse throw.
            if (tmp == null || tmp.Trim().Length == 0) return 0;
            return decimal.Parse(tmp);
        }

        public static float ChNodeFloat(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            if (tmp == null || tmp.Trim().Length == 0) return 0;
            return float.Parse(tmp);
        }

        public static double ChNodeDouble(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            if (tmp == null || tmp.Trim().Length == 0) return 0;
            return double.Parse(tmp);
        }

        public static bool ChNodeBool(XmlNode node, string name)
        {
            string tmp = ChNodeText(node, name);
            // Uses the same accepted true words as NodeAttrBool.
            if (tmp == null || tmp.Length == 0) return false;
            tmp = tmp.Trim().ToLower();
            if (tmp == "true" || tmp == "t" || tmp == "yes" || tmp == "y" || tmp == "1") return true;
            return false;
        }

        /// <summary>
        /// attr names the child element, found by XPath through ChNodeText; unlike NodeAttrObject,
        /// the numeric branches let parse exceptions reach the caller.
        /// </summary>
        public static object ChNodeObject(XmlNode node, string attr, string type)//在此方法中不处理异常，抛出异常
        {
            if (type == null || type.Trim().Length == 0) type = "string";

            type = type.Trim().ToLower();
            switch (type)
            {
                case "int":
                case "int32":
                    return XmlUtil.ChNodeInt(node, attr);
                case "long":
                case "int64":
                    return XmlUtil.ChNodeLong(node, attr);
                case "decimal":
                case "number":
                    return XmlUtil.ChNodeDecimal(node, attr);
                case "double":
                    return XmlUtil.ChNodeDouble(node, attr);
                case "float":
                    return XmlUtil.ChNodeFloat(node, attr);
                case "bool":
                case "boolean":
                    return XmlUtil.ChNodeBool(node, attr);
                default:
                    return XmlUtil.ChNodeText(node, attr);
            }
        }


        #endregion

        /// <summary>
        /// 获取节点的所有信息
        /// </summary>
        public static string GetNodeInnerXml(XmlDocument doc, string nodeName)
        {
            // nodeName is an XPath evaluated from the document; no match gives an empty string
            // rather than null, and a match gives its inner markup without its own tags.
            XmlNode node = doc.SelectSingleNode(nodeName);
            if (node == null) return "";
            return node.InnerXml;
        }

        #region Xml字符转换区域

        /// <summary>
        /// Xml格式转换
        /// </summary>
        /// <param name="str">Xml字符</param>
        /// <returns>字符串</returns>
        public static string FormatXmlText(string str)
        {
            return FormatXmlText(str, true);
        }

        /// <summary>
        /// Xml格式转换
        /// </summary>
        /// <param name="str">Xml字符</param>
        /// <param name="direction">true:String->Xml 格式,false:Xml格式->String,格式为严格格式&***;</param>
        /// <returns>字符串</returns>
        public static string FormatXmlText(string str, bool direction)
        {
            // Null and white-space-only strings come back as they are.
            if (str == null || str.Trim().Length == 0) return str;
            string result = str;
            if (direction == true)
            {
                // Every & that does not start one of the five entities becomes &amp;, so existing
                // entities are not escaped twice: "a & b &lt;" becomes "a &amp; b &lt;".
                int pos = result.IndexOf("&");
                if (pos >= 0)//比较耗系统的时候
                {
                    int oldPos = pos;
                    // Each pass stands at an &: if one of the five entities begins there, pos
                    // jumps to the next & after it; otherwise the & becomes &amp; and the search
                    // resumes after the inserted text. The loop ends when IndexOf returns -1.
                    while (pos < result.Length && pos >= 0)
                    {
                        oldPos = pos;
                        for (int i = 0; i < xmlChar.Length; i++)
                        {
                            // The match is case-sensitive, and numeric references are not
                            // recognised, so "&#38;" becomes "&amp;#38;".
                            if (result.IndexOf(xmlChar[i], pos) == pos)
                            {
                                pos = result.IndexOf("&", pos + xmlChar[i].Length);
                                break;
                            }
                        }
                        // pos has moved, so an entity matched and this & is kept.
                        if (!oldPos.Equals(pos)) continue;

                        result = result.Remove(pos, 1);
                        result = result.Insert(pos, "&amp;");
                        pos += "&amp;".Length;
                        pos = result.IndexOf("&", pos);
                    }
                }
                // Index 0 is skipped because ampersands were handled above, which also keeps the &
                // of each new entity from being escaped again: "a<b 'c'" becomes "a&lt;b
                // &apos;c&apos;".
                for (int i = 1; i < xmlChar.Length; i++)
                {
                    result = result.Replace(strChar[i], xmlChar[i]);
                }
            }
            else
            {
                // Text with no & holds no entity, so the replacements are skipped.
                if (result.IndexOf("&") >= 0)
                {
                    // &amp; (index 0) goes last, so the & it gives back starts no entity anew.
                    for (int i = xmlChar.Length - 1; i >= 0; i--)
                    {
                        // Replacement is plain text, so "&amp;lt;" gives "&lt;", not "<".
                        result = result.Replace(xmlChar[i], strChar[i]);
                    }
                }
            }
            return result;
        }

        #endregion

        #region 去除节点区域

        /// <summary>
        /// Removes, by plain text search, every element whose opening tag is exactly &lt;name&gt;
        /// with no attributes, together with its content and closing tag.
        /// </summary>
        public static string RemoveStringNode(string xml, string name)
        {
            // xml comes back unchanged when either argument is blank or no <name> tag occurs.
            if (xml == null || xml.Trim().Length == 0 || name == null || name.Trim().Length == 0 || xml.IndexOf("<" + name + ">") < 0) return xml;
            int pos = xml.IndexOf("<" + name + ">");
            int posEnd = 0;
            while (pos >= 0)
            {
                // The search starts inside the opening tag, so the first closing tag after it is
                // the one paired with it.
                posEnd = xml.IndexOf("</" + name + ">", pos + name.Length);
                // An opening tag with no closing tag after it ends the work, keeping removals
                // already made.
                if (posEnd < pos) return xml;
                // The removal runs from the opening < to the end of </name>, which reaches
                // name.Length + 3 characters past posEnd: for name "a" in "x<a>1</a>y", pos is 1,
                // posEnd is 5 and the length is 5 + 1 + 3 - 1 = 8, leaving "xy".
                xml = xml.Remove(pos, posEnd + name.Length + 3 - pos);
                pos = xml.IndexOf("<" + name + ">");
            }
            return xml;
        }

        /// <summary>
        /// Strips every element whose tag name starts with the prefix and XmlFlagSeparator, such as
        /// &lt;A-b&gt;...&lt;/A-b&gt; for prefix "A", by handing each such name to
        /// RemoveStringNode, which removes all elements of that exact name at once.
        /// </summary>
        public static string RemoveStringNodeByPrefix(string xml, string prefix)
        {
            if (xml == null || xml.Trim().Length == 0 || prefix == null || prefix.Trim().Length == 0 || xml.IndexOf("<" + prefix + XmlFlagSeparator) < 0) return xml;
            int pos = xml.IndexOf("<" + prefix + XmlFlagSeparator);
            int posEnd = 0;
            while (pos >= 0)
            {
                // The search for > starts just after "<prefix-", and the text between < and >
                // becomes the tag name, so "<A-b>" gives the name "A-b".
                posEnd = xml.IndexOf(">", pos + prefix.Length + 2);
                // No > after the tag start ends the work with the text as it is.
                if (posEnd < pos) return xml;
                string before = xml;
                xml = RemoveStringNode(xml, xml.Substring(pos + 1, posEnd - pos - 1));
                // Searching again from pos finds the next such tag, since text before pos is
                // unchanged by the removal; a tag that could not be removed (self-closing, with
                // attributes or unclosed) is passed over.
                pos = xml.IndexOf("<" + prefix + XmlFlagSeparator, xml == before ? posEnd : pos);
            }
            return xml;
        }

        #endregion
    }
}
