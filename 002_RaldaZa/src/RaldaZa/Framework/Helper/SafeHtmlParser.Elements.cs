/*
 * Turns a loose HTML string into child nodes of an existing XmlElement, tolerating unclosed,
 * mismatched and stray close tags. ParseHtml sets the shared state (owning document, original
 * text, a lowercased copy, its length and the read position iSIP89I6fx), and each instance method
 * reads and advances that one position. BuildXmlElement gathers text and nested elements until a
 * "</", and ParseElement handles one tag after its '<' and recurses through BuildXmlElement.
 * ParseClose then consumes the matching close tag or rewinds, so that an outer level can claim it.
 */
using System;
using System.Web;
using System.Xml;
using System.Xml.XPath;

namespace RaldaZa.Framework.Helper
{
    public partial class SafeHtmlParser
    {
        /// <summary>
        /// Consumes "&lt;/name&gt;" only when the name matches closeTag, ignoring case; otherwise
        /// it rewinds to the '&lt;'. Example: in "&lt;b&gt;&lt;i&gt;x&lt;/b&gt;", the call for i
        /// finds "b" and rewinds, and the call for b then consumes it.
        /// </summary>
        private void ParseClose(string closeTag)
        {
            if (iSIP89I6fx + 1 > kycPkv8XXM)
                return;
            if (aYpP03Uetm[iSIP89I6fx] != '<')
                return;
            if (aYpP03Uetm[iSIP89I6fx + 1] != '/')
                return;

            int savedPosition = iSIP89I6fx;
            iSIP89I6fx += 2;//lenght of "</";

            string tag = FindName();
            if (tag == null)
            {
                iSIP89I6fx = savedPosition;
                return;
            }
            iSIP89I6fx += tag.Length;

            SkipSpaces();

            // A missing '>' is tolerated, so the tag still counts as read.
            if (iSIP89I6fx < kycPkv8XXM && aYpP03Uetm[iSIP89I6fx] == '>')
                iSIP89I6fx++;

            if (String.Compare(tag, closeTag, true) != 0)
                iSIP89I6fx = savedPosition;
        }

        /// <summary>
        /// Parses one tag whose '&lt;' was already consumed and appends the element to parent. If
        /// the input ends or no name follows, a text node with a constant string is appended
        /// instead of an element.
        /// </summary>
        private void ParseElement(XmlElement parent)
        {
            int size = kycPkv8XXM;
            if (iSIP89I6fx >= size)
            {
                parent.AppendChild(g68P5V4vHk.CreateTextNode(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(34852)));
                return;
            }

            char ch = aYpP03Uetm[iSIP89I6fx];
            if (ch == '!')
            {
                iSIP89I6fx++;
                ParseDeclaration(parent);
                return;
            }
            if (ch == '?')
            {
                iSIP89I6fx++;
                ParseProcessingInstruction(parent);
                return;
            }

            string name = FindName();
            if (name == null)
            {
                parent.AppendChild(g68P5V4vHk.CreateTextNode(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(34852)));
                return;
            }
            iSIP89I6fx += name.Length;

            XmlElement elem = CreateElement(name);
            string tag = elem.Name.ToLower();
            parent.AppendChild(elem);

            //Parse Attributes.
            ParseAttributes(elem);

            if (iSIP89I6fx >= size)
                return;

            ch = aYpP03Uetm[iSIP89I6fx];
            // "/>" ends the element with no content or close tag, and a '/' without '>' is treated
            // the same way.
            if (ch == '/')
            {
                iSIP89I6fx++;
                if (iSIP89I6fx < size && aYpP03Uetm[iSIP89I6fx] == '>')
                    iSIP89I6fx++;
                return;
            }
            if (ch == '>')
                iSIP89I6fx++;

            if (iSIP89I6fx >= size)
                return;

            string separator = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816);
            // Wrapping the tag in the separator on both sides lets only a whole list entry match,
            // not a tag that is part of a longer entry. Listed tags get no content and no close
            // tag parsed.
            if (sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55340).IndexOf(string.Concat(separator, tag, separator)) != -1)
                return;

            if (tag == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55446))
            {
                string script;
                // The end marker is searched for in the lowercased copy, so the match ignores
                // case, but the content is cut from the original text. The position is left on the
                // marker for ParseClose. If there is no marker, the rest of the input is taken.
                int end = SfKPY3XD8M.IndexOf(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55462), iSIP89I6fx);
                if (end == -1)
                {
                    script = ReadToEnd();
                }
                else
                {
                    script = aYpP03Uetm.Substring(iSIP89I6fx, end - iSIP89I6fx);
                    iSIP89I6fx = end;
                }

                // After cleanup, the content goes into a CDATA section between two text nodes, so
                // characters such as '<' and '&' in it stay literal.
                script = script.Replace(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55482), "")
                    .Replace(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55512), "")
                    .Trim()
                    .Replace(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55294), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55530));

                elem.AppendChild(g68P5V4vHk.CreateTextNode(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55546)));
                elem.AppendChild(g68P5V4vHk.CreateCDataSection(string.Concat(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55554), script, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55566))));
                elem.AppendChild(g68P5V4vHk.CreateTextNode(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55578)));
            }
            else
            {
                BuildXmlElement(elem);
                // The empty text node makes XmlElement.IsEmpty false for listed tags with no
                // children, so the element is written with a separate close tag rather than the
                // short empty form.
                if (sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(55586).IndexOf(string.Concat(separator, tag, separator)) != -1
                    && elem.ChildNodes.Count == 0)
                {
                    elem.AppendChild(g68P5V4vHk.CreateTextNode(""));
                }
            }

            ParseClose(name);
        }

        /// <summary>
        /// Returns the raw text up to the next '&lt;' or the end and moves past it, or "" at the
        /// end or on '&lt;'. Example: "ab&lt;c" read from 0 gives "ab" and leaves the position at
        /// 2.
        /// </summary>
        private string ReadText()
        {
            if (iSIP89I6fx >= kycPkv8XXM)
                return "";
            if (aYpP03Uetm[iSIP89I6fx] == '<')
                return "";

            int index = aYpP03Uetm.IndexOf('<', iSIP89I6fx);
            if (index == -1)
            {
                object obj = aYpP03Uetm.Substring(iSIP89I6fx);
                iSIP89I6fx = kycPkv8XXM;
                return (string)obj;
            }
            else
            {
                object obj = aYpP03Uetm.Substring(iSIP89I6fx, index - iSIP89I6fx);
                iSIP89I6fx = index;
                return (string)obj;
            }
        }

        /// <summary>
        /// When the lowercased name contains the constant, it is split at the first ':' into a
        /// prefix and a remainder. An empty side yields a plain element named by the other side;
        /// otherwise the element gets a namespace URI built from a constant plus the prefix. Any
        /// exception falls back to an element with a constant name.
        /// </summary>
        private XmlElement CreateElement(string xhtml)
        {
            xhtml = xhtml.ToLower();
            try
            {
                if (xhtml.IndexOf(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(56096), StringComparison.Ordinal) == -1)
                    return (XmlElement)g68P5V4vHk.CreateElement(xhtml);

                string[] str = xhtml.Split(new char[] { ':' }, 2);
                string tag = str[0];
                string root = str[1];
                if (root.IndexOf(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(56096), StringComparison.Ordinal) != -1)
                    root = root.Replace(':', '-');
                if (root == "")
                    return (XmlElement)g68P5V4vHk.CreateElement(tag);
                if (tag == "")
                    return (XmlElement)g68P5V4vHk.CreateElement(root);
                return (XmlElement)g68P5V4vHk.CreateElement(tag, root, string.Concat(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(56102), tag));
            }
            catch
            {
                return (XmlElement)g68P5V4vHk.CreateElement(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(56148));
            }
        }

        /// <summary>
        /// Stops at the end or at a "&lt;/", leaving it unread for the caller's ParseClose or
        /// SkipCloseTag.
        /// </summary>
        private void BuildXmlElement(XmlElement elem)
        {
            int size = kycPkv8XXM;
            while (iSIP89I6fx < size)
            {
                if (aYpP03Uetm[iSIP89I6fx] == '<')
                {
                    if (iSIP89I6fx + 1 < size && aYpP03Uetm[iSIP89I6fx + 1] == '/')
                        return;
                    iSIP89I6fx++;
                    ParseElement(elem);
                    continue;
                }

                string space = SkipSpaces();
                string text = ParseContent();
                if (text != null)
                {
                    // The position advances by the raw length, since decoding can shorten the
                    // text: "&amp;" advances 5 characters but adds "&". Skipped whitespace is kept
                    // as a prefix of the node.
                    iSIP89I6fx += text.Length;
                    elem.AppendChild(g68P5V4vHk.CreateTextNode(string.Concat(space, HttpUtility.HtmlDecode(text))));
                }
                else if (space == null)
                {
                    // If neither whitespace nor content was read, one character is skipped so the
                    // loop keeps moving.
                    iSIP89I6fx++;
                }
            }
        }

        private string ReadToEnd()
        {
            if (iSIP89I6fx < kycPkv8XXM)
            {
                object obj = aYpP03Uetm.Substring(iSIP89I6fx);
                iSIP89I6fx = kycPkv8XXM;
                return (string)obj;
            }
            return "";
        }

        /// <summary>
        /// Reads up to '&gt;' or whitespace, so '/' is included: "br/&gt;" gives "br/". Returns
        /// null when nothing was read.
        /// </summary>
        private string GetNextElementName()
        {
            int start = iSIP89I6fx;
            while (iSIP89I6fx < kycPkv8XXM)
            {
                char ch = aYpP03Uetm[iSIP89I6fx];
                if (ch == '>' || char.IsWhiteSpace(ch))
                    break;
                iSIP89I6fx++;
            }
            if (start == iSIP89I6fx)
                return null;
            return aYpP03Uetm.Substring(start, iSIP89I6fx - start);
        }

        /// <summary>
        /// Consumes a close tag without checking its name. If no name follows "&lt;/", the position
        /// stays just past "&lt;/".
        /// </summary>
        private void SkipCloseTag()
        {
            if (iSIP89I6fx + 1 > kycPkv8XXM)
                return;
            if (aYpP03Uetm[iSIP89I6fx] != '<')
                return;
            if (aYpP03Uetm[iSIP89I6fx + 1] != '/')
                return;

            iSIP89I6fx += 2;
            string tag = FindName();
            if (tag == null)
                return;
            iSIP89I6fx += tag.Length;

            SkipSpaces();

            if (iSIP89I6fx >= kycPkv8XXM)
                return;
            if (aYpP03Uetm[iSIP89I6fx] != '>')
                return;
            iSIP89I6fx++;
        }

        /// <summary>
        /// Nodes are created with element's owner document so that they can be appended to element.
        /// A null argument throws ArgumentNullException.
        /// </summary>
        public static void ParseHtml(XmlElement element, string xmlstring)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (xmlstring == null)
                throw new ArgumentNullException("xmlstring");

            SafeHtmlParser parser = new SafeHtmlParser();
            parser.g68P5V4vHk = (XmlDocument)element.OwnerDocument;
            parser.aYpP03Uetm = xmlstring;
            parser.SfKPY3XD8M = xmlstring.ToLower();
            parser.kycPkv8XXM = xmlstring.Length;
            parser.iSIP89I6fx = 0;
            // Each pass builds content until a close tag. A close tag that no element claimed is
            // skipped, and parsing continues at the top level until the input is used up.
            do
            {
                parser.BuildXmlElement(element);
                if (parser.iSIP89I6fx >= parser.kycPkv8XXM)
                    break;

                parser.SkipCloseTag();
            }
            while (true);
        }
    }
}
