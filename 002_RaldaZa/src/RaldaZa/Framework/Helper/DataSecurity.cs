/*
 * Static string helpers that escape text for JavaScript string literals, XML and HTML output, turn
 * the HTML form back into plain text, percent-encode URLs and strip characters or markup from
 * request input. The class holds no state, and each method works on its own argument.
 * UrlEncode(string) hands each run of CJK ideographs matched by its regex to WmReplaceFun, and the
 * two-argument UrlEncode either calls HttpUtility.UrlEncode or falls back to that one-argument
 * form. HtmlDecode reverses exactly the entity set HtmlEncode writes, so a change to one needs the
 * matching change in the other.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace RaldaZa.Framework.Helper
{
    public static class DataSecurity
    {
        /// <summary>
        /// 转化成JavaScript
        /// 将要输出的字符串转化成兼容JavaScript
        /// 的形式.例如:回车替换成\r................
        /// 使用方法：
        ///  NewJs.innerHTML = "&lt;script&gt;function sh1(){window.open('/"+Application("ManageFolderName")+ '/image_search.asp?ChannelID='+formhl.ChannelID.value+'&IntAction=1&doType=" + DataSecurity.ConvertToJavaScript(strAdd) + "&Fieldname=" + DataSecurity.ConvertToJavaScript(strfieldname) + "&FormName=formhl&ChannelID=2&h1=1','FileExplorer','width=600,height=500,resizable=1,scrollbars=1,center=1,Status=no');}&lt;/script&gt;"
        /// </summary>
        /// <param name="value">要替换的字符</param>
        /// <returns>替换结果</returns>
        public static string ConvertToJavaScript(string value)
        {

            // Backslashes are doubled before quotes are escaped. With this order, `a"b` becomes
            // `a\"b`. With the two steps swapped it would become `a\\"b`, which ends the literal
            // early. There is no null check, so a null value throws at this first Replace.
            value = value.Replace("\\", "\\\\");
            value = value.Replace("\"", "\\\"");

            // CR and LF become two-character escapes, so the value stays on one line inside the
            // literal.
            value = value.Replace("\r", "\\r");
            value = value.Replace("\n", "\\n");

            // Single quotes are escaped too, so the result also fits a single-quoted literal, as
            // in the window.open argument of the usage example.
            value = value.Replace("'", "\\'");
            return value;
        }

        /// <summary>
        /// Xml特殊字符编码 (SQL数据需调用此方法作安全处理)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string XmlEncode(string value)
        {
            // Null and empty values are returned as given, so null stays null.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                // & must be replaced first. Any later, it would re-escape the entities just
                // written, turning < into &amp;lt;.
                value = value.Replace("&", "&amp;");
                value = value.Replace("<", "&lt;");
                // The apostrophe becomes the XML entity &apos;, whereas HtmlEncode writes &#39;
                // for it.
                value = value.Replace("'", "&apos;");
                value = value.Replace("\"", "&quot;");
                value = value.Replace(">", "&gt;");
                return value;
            }
        }

        /// <summary>
        /// HTML特殊字符编码
        /// </summary>
        /// <param name="value">object</param>
        /// <returns></returns>
        public static string HtmlEncode(object value)
        {
            // A null object yields an empty string. Any other object is encoded through its
            // ToString() text.
            return (value == null) ? string.Empty : HtmlEncode(value.ToString());
        }

        /// <summary>
        /// HTML特殊字符编码
        /// </summary>
        /// <param name="value">string</param>
        /// <returns></returns>
        public static string HtmlEncode(string value)
        {
            // Unlike the object overload, a null string comes back as null.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                // & goes first for the same reason as in XmlEncode, and before the space so
                // "&nbsp;" is not turned into "&amp;nbsp;".
                value = value.Replace("&", "&amp;");
                // Every space becomes &nbsp;, so runs of spaces keep their width: "a  b" gives
                // "a&nbsp;&nbsp;b".
                value = value.Replace(" ", "&nbsp;");
                value = value.Replace("<", "&lt;");
                value = value.Replace("'", "&#39;");
                value = value.Replace("\"", "&quot;");
                value = value.Replace(">", "&gt;");
                // Breaks become <br /> only after < and > are escaped, so these tags stay live
                // markup. \r\n is handled before a lone \n so that a Windows break yields one tag
                // rather than a stray \r. A lone \r is left unchanged.
                value = value.Replace("\r\n", "<br />");
                value = value.Replace("\n", "<br />");
                return value;
            }
        }

        /// <summary>
        /// HtmlDecode
        /// </summary>
        /// <param name="value">object</param>
        /// <returns></returns>
        public static string HtmlDecode(object value)
        {
            // A null object yields an empty string. Any other object is decoded through
            // ToString().
            return (value == null) ? string.Empty : HtmlDecode(value.ToString());
        }

        /// <summary>
        /// HtmlDecode
        /// </summary>
        /// <param name="value">string</param>
        /// <returns></returns>
        public static string HtmlDecode(string value)
        {
            // Only the entities produced by HtmlEncode are decoded; any other entity, such as
            // &apos;, passes through unchanged.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            // All three break-tag spellings become \n. A \r\n that HtmlEncode turned into <br />
            // therefore comes back as \n alone.
            value = value.Replace("<br>", "\n");
            value = value.Replace("<br/>", "\n");
            value = value.Replace("<br />", "\n");
            value = value.Replace("&nbsp;", " ");
            value = value.Replace("&lt;", "<");
            value = value.Replace("&#39;", "'");
            value = value.Replace("&quot;", "\"");
            value = value.Replace("&gt;", ">");
            // &amp; is decoded last so an escaped entity decodes only one level. Example:
            // "&amp;lt;" becomes "&lt;", not "<".
            value = value.Replace("&amp;", "&");
            return value;
        }

        /// <summary>
        /// URL编码 系统默认
        /// </summary>
        /// <param name="weburl"></param>
        /// <returns></returns>
        public static string UrlEncode(string weburl)
        {
            // Null or empty input yields null, not an empty string.
            if (String.IsNullOrEmpty(weburl))
            {
                return null;
            }
            else
            {
                return Regex.Replace(weburl, "[\u4e00-\u9fa5]+", new MatchEvaluator(WmReplaceFun));
            }
        }

        /// <summary>
        /// URL编码
        /// </summary>
        /// <param name="weburl"></param>
        /// <param name="systemEncode">是否为系统默认编码</param>
        /// <returns></returns>
        public static string UrlEncode(string weburl, bool systemEncode)
        {
            if (String.IsNullOrEmpty(weburl))
            {
                return null;
            }
            else
            {
                // True encodes the whole string through HttpUtility.UrlEncode, reserved characters
                // included. False encodes only the CJK runs.
                if (systemEncode)
                {
                    return HttpUtility.UrlEncode(weburl);
                }
                else
                {
                    return UrlEncode(weburl);
                }
            }
        }

        /// <summary> 
        /// XSS 过滤坏字符
        /// </summary> 
        /// <param name="strchar"></param>
        /// <returns></returns> 
        public static string FilterBadChar(string strchar)
        {
            string tempstr = string.Empty;
            if (!String.IsNullOrEmpty(strchar))
            {
                string str = strchar;
                // The tokens are removed one after another, so a removal can create a match for a
                // token later in the list. For example, "-+-" loses "+" and becomes "--", which
                // the last entry then deletes, leaving "".
                string[] standstr = { "+", "'", "%", "^", "&", "?", "(", ")", "<", ">", "[", "]", "{", "}", "/", "\"", ";", ":", Convert.ToChar(0).ToString(), "--" };
                for (int i = 0; i < standstr.Length; i++)
                {
                    str = str.Replace(standstr[i], string.Empty);
                }
                // Runs of @ collapse to one, so "a@@@b" becomes "a@b". Null or empty input returns
                // an empty string.
                tempstr = Regex.Replace(str, "@+", "@");
                return tempstr;
            }
            else { return string.Empty; }

        }

        /// <summary>
        /// For Request.Form & Request.QueryString.
        /// 过滤Request.Form,Request.QueryString,并返回经过过滤后的字符串结果.
        /// XSS攻击
        /// </summary>
        /// <param name="input">Value.</param>
        /// <returns>Safe string.</returns>
        public static string RemoveXss(this string input)
        {
            // The full set of steps repeats until a pass leaves the string unchanged. A null input
            // throws from the first Regex.Replace.
            string tempInput;
            do
            {
                tempInput = input;
                // Each <script ... </script> span is removed together with its contents, taking
                // the shortest match.
                input = Regex.Replace(input, @"<script(.*?)<\/script>", "", RegexOptions.IgnoreCase);
                // Deletes "javascript:" and the last ";" after it on that line and keeps the text
                // between them. The group is greedy, so "javascript:alert(1);x" becomes
                // "alert(1)x".
                input = Regex.Replace(input, @"javascript:(.*)?;", "$1", RegexOptions.IgnoreCase);
                // Removes a double-quoted style attribute from an element that has a closing tag,
                // keeping the text on both sides.
                input = Regex.Replace(input, @"(<[^>]+?)style=""(.+?)""(.*?>.*?</[^>]+?>)", @"$1$3", RegexOptions.IgnoreCase);
                // After these two steps no literal < or > remains in the string.
                input = input.Replace("<", "&lt;");
                input = input.Replace(">", "&gt;");
                // For each handler name the quoted and spaced forms are tried before the bare
                // "name=", so the quote or space is removed along with the name. Matching is
                // case-sensitive, and only the handlers listed here are removed.
                input = input.Replace("onblur=\"", "");
                input = input.Replace("onblur= ", "");
                input = input.Replace("onblur=", "");
                input = input.Replace("onclick=\"", "");
                input = input.Replace("onclick= ", "");
                input = input.Replace("onclick=", "");
                input = input.Replace("ondblclick=\"", "");
                input = input.Replace("ondblclick= ", "");
                input = input.Replace("ondblclick=", "");
                input = input.Replace("onfocus=\"", "");
                input = input.Replace("onfocus= ", "");
                input = input.Replace("onfocus=", "");
                input = input.Replace("onmouseover=\"", "");
                input = input.Replace("onmouseover= ", "");
                input = input.Replace("onmouseover=", "");
                input = input.Replace("onmouseout=\"", "");
                input = input.Replace("onmouseout= ", "");
                input = input.Replace("onmouseout=", "");
                input = input.Replace("onmousedown=\"", "");
                input = input.Replace("onmousedown= ", "");
                input = input.Replace("onmousedown=", "");
                input = input.Replace("onmousemove=\"", "");
                input = input.Replace("onmousemove= ", "");
                input = input.Replace("onmousemove=", "");
                input = input.Replace("onmouseup=\"", "");
                input = input.Replace("onmouseup= ", "");
                input = input.Replace("onmouseup=", "");
                input = input.Replace("onkeydown=\"", "");
                input = input.Replace("onkeydown= ", "");
                input = input.Replace("onkeydown=", "");
                input = input.Replace("onkeyup=\"", "");
                input = input.Replace("onkeyup= ", "");
                input = input.Replace("onkeyup=", "");
                input = input.Replace("onkeypress=\"", "");
                input = input.Replace("onkeypress= ", "");
                input = input.Replace("onkeypress=", "");
                // Both cookie spellings become numeric character references, so later passes no
                // longer match them.
                input = input.Replace("document.cookie", "&#100;&#111;&#099;&#117;&#109;&#101;&#110;&#116;&#046;&#099;&#111;&#111;&#107;&#105;&#101;");
                input = input.Replace("document-cookie", "&#100;&#111;&#099;&#117;&#109;&#101;&#110;&#116;&#045;&#099;&#111;&#111;&#107;&#105;&#101;");
                // If this pass changed anything, the greedy pattern deletes the last ";" on each
                // line. Otherwise, any remaining tag-like spans are stripped.
                if (tempInput != input)
                {
                    input = Regex.Replace(input, @"(.*)?;", "$1", RegexOptions.IgnoreCase);
                }
                else
                {
                    input = Regex.Replace(input, @"<\/?[^>]+(>|$)", "", RegexOptions.IgnoreCase);
                }
            } while (tempInput != input);
            return input;
        }

        /// <summary>
        /// 转换汉字URL地址
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static string WmReplaceFun(object a)
        {
            // The argument is the Match from UrlEncode's evaluator, and ToString() gives its
            // matched text.
            string str = a.ToString();
            string tempstr = str;
            int i = 0;
            StringBuilder tempstr1 = new StringBuilder();
            for (i = 0; i < tempstr.Length; i++)
            {
                int intAsc = (int)tempstr[i];
                // Characters above 127 are percent-encoded from their UTF-8 bytes, so a three-byte
                // ideograph yields three %XX groups.
                if (intAsc > 127)
                {
                    tempstr1.Append(HttpUtility.UrlEncode(((char)intAsc).ToString(), System.Text.Encoding.UTF8));
                }
                else
                {
                    // ASCII characters are written as % and two uppercase hex digits, so a space
                    // gives %20.
                    tempstr1.AppendFormat("%{0:X2}", intAsc);
                }
            }
            // Empty text is returned as it came. Otherwise the built string is returned.
            if (tempstr.Length < 1)
            {
                return str;
            }
            else
            {
                return tempstr1.ToString();
            }
        }
    }

}
