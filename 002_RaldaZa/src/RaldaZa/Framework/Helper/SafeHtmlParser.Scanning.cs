/*
 * Scans the string aYpP03Uetm from the position iSIP89I6fx up to the bound kycPkv8XXM, turning
 * what it reads into nodes and attributes made through g68P5V4vHk. The position is shared state.
 * FindName and FindSpaces only look ahead, so their callers add the returned length themselves,
 * while the Find overloads and SkipSpaces move the position on their own. Attribute values go
 * through ReplaceHTMLEntity before FindAttributeValue stores them on the element.
 */
#region Using

using System;
using System.Text;
using System.Web;
using System.Xml;

#endregion

namespace RaldaZa.Framework.Helper
{
    /// <summary>
    /// Defines a safe HTML parser class.
    /// </summary>
    public partial class SafeHtmlParser
    {
        private string Find(params char[] args)
        {
            if (args == null)
                throw new ArgumentNullException();
            // At or past the bound there is nothing left to read, so an empty string comes back
            // and the position stays where it is.
            if (iSIP89I6fx >= kycPkv8XXM)
                return "";
            int index = aYpP03Uetm.IndexOfAny(args, iSIP89I6fx);
            if (index == -1)
                return ReadToEnd();
            // A '<' before the match wins, so a value never runs into a following tag. For "a<b>"
            // at position 0 with '>' sought, the match is at 3 but '<' is at 1, so "a" is returned
            // and the position becomes 2, one past the '<'.
            int tagIndex = aYpP03Uetm.IndexOf('<', iSIP89I6fx, index - iSIP89I6fx);
            if (tagIndex != -1)
                index = tagIndex;
            string found = aYpP03Uetm.Substring(iSIP89I6fx, index - iSIP89I6fx);
            // The position moves one past whichever character ended the text, so the terminator
            // itself is consumed.
            iSIP89I6fx = index + 1;
            return found;
        }

        private void ParseProcessingInstruction(XmlElement node)
        {
            // If no name starts here, an empty text node stands in for the instruction and the
            // position is left unchanged.
            string name = FindName();
            if (name == null)
            {
                node.AppendChild(g68P5V4vHk.CreateTextNode(""));
                return;
            }
            iSIP89I6fx += name.Length;
            node.AppendChild(g68P5V4vHk.CreateProcessingInstruction(name, ParseInner('>')));
        }

        private void FindAttributeValue(XmlElement node, string name, string val)
        {
            // Names are lowercased before use. After a split at the first colon, an empty side
            // falls back to the other side, and otherwise the part after the colon is kept. So
            // "XLink:Href" stores "href", ":a" stores "a" and "a:" stores "a".
            name = name.ToLower();
            int num = name.IndexOf(':');
            if (num != -1)
            {
                string[] array = name.Split(new char[] { ':' }, 2);
                string text = array[0];
                string text2 = array[1];
                if (text == "")
                {
                    node.SetAttribute(text2, val);
                }
                else if (text2 == "")
                {
                    node.SetAttribute(text, val);
                }
                else
                {
                    node.SetAttribute(text2, val);
                }
                return;
            }
            node.SetAttribute(name, val);
        }

        private string FindName()
        {
            int maxindex = kycPkv8XXM;
            if (iSIP89I6fx >= maxindex)
                return null;
            char c = aYpP03Uetm[iSIP89I6fx];
            // A name must start with an ASCII letter. Later characters may also be digits, '_',
            // '-', '.' or ':'. The position is not moved; callers advance by the returned length.
            if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')))
                return null;
            int i = iSIP89I6fx + 1;
            while (i < maxindex)
            {
                c = aYpP03Uetm[i];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')
                    || c == '_' || c == '-' || c == '.' || c == ':')
                {
                    i++;
                }
                else
                {
                    break;
                }
            }
            return aYpP03Uetm.Substring(iSIP89I6fx, i - iSIP89I6fx);
        }

        private string Find(char c)
        {
            // Unlike the char-array overload, this does not stop early at '<'. A miss falls back
            // to ReadText rather than ReadToEnd.
            if (iSIP89I6fx >= kycPkv8XXM)
                return "";
            int pos = aYpP03Uetm.IndexOf(c, iSIP89I6fx);
            if (pos == -1)
                return ReadText();
            string found = aYpP03Uetm.Substring(iSIP89I6fx, pos - iSIP89I6fx);
            iSIP89I6fx = pos + 1;
            return found;
        }

        private static string ReplaceHTMLEntity(string value)
        {
            if (value == null)
                return null;
            if (value == "")
                return "";
            StringBuilder stringBuilder = new StringBuilder();
            int length = value.Length;
            int i = 0;
            int num = value.IndexOf('&');
            while (num != -1)
            {
                // A '&' with no terminator after it ends the loop, and the rest of the text is
                // then copied as it stands.
                int end = value.IndexOfAny(charsEntityEnd, num + 1);
                if (end == -1)
                    break;
                // When the first terminator found is another '&', the earlier '&' does not start
                // an entity. Text up to the second '&' is kept as written, and that second '&'
                // becomes the next candidate.
                if (value[end] == '&')
                {
                    stringBuilder.Append(value, i, end - i);
                    i = end;
                }
                else
                {
                    if (i != num)
                        stringBuilder.Append(value, i, num - i);
                    // The whole entity, including its terminator, is decoded. For example, "&amp;"
                    // becomes "&", and "x&lt;y" becomes "x<y".
                    stringBuilder.Append(HttpUtility.HtmlDecode(value.Substring(num, end + 1 - num)));
                    i = end + 1;
                    if (i >= length)
                        break;
                }
                num = value.IndexOf('&', i);
            }
            if (i < length)
                stringBuilder.Append(value, i, length - i);
            return stringBuilder.ToString();
        }

        private void ParseDeclaration(XmlElement node)
        {
            if (string.Compare(aYpP03Uetm, iSIP89I6fx, "", 0, 7, true) == 0)
            {
                iSIP89I6fx += 7;
                node.AppendChild(g68P5V4vHk.CreateCDataSection(Find("")));
                return;
            }
            if (string.Compare(aYpP03Uetm, iSIP89I6fx, "", 0, "".Length, true) == 0)
            {
                iSIP89I6fx += 2;
                string comment = Find("");
                if (comment.IndexOf("") != -1)
                    comment = comment.Replace("", "");
                if (comment.EndsWith("") || comment.StartsWith(""))
                    comment = string.Concat("", comment, "");
                node.AppendChild(g68P5V4vHk.CreateComment(comment));
                return;
            }
            // When no special opening matches, the text is treated as a document type whose name
            // must pass FindName. Otherwise an empty text node is appended.
            string name = FindName();
            if (name == null)
            {
                node.AppendChild(g68P5V4vHk.CreateTextNode(""));
                return;
            }
            iSIP89I6fx += name.Length;
            try
            {
                // The text ParseInner returns for '>' is passed as the fourth argument, after the
                // name and two nulls.
                node.AppendChild(g68P5V4vHk.CreateDocumentType(name, null, null, ParseInner('>')));
            }
            catch
            {
            }
        }

        private string FindSpaces()
        {
            int maxindex = kycPkv8XXM;
            int i = iSIP89I6fx;
            while (i < maxindex && char.IsWhiteSpace(aYpP03Uetm[i]))
            {
                i++;
            }
            // Null rather than an empty string signals that no whitespace is here. The position is
            // not moved.
            if (i == iSIP89I6fx)
                return null;
            return aYpP03Uetm.Substring(iSIP89I6fx, i - iSIP89I6fx);
        }

        private string Find(string terminator)
        {
            if (iSIP89I6fx >= kycPkv8XXM)
                return "";
            int index = aYpP03Uetm.IndexOf(terminator, iSIP89I6fx);
            if (index == -1)
                return ReadToEnd();
            int tagIndex = aYpP03Uetm.IndexOf('<', iSIP89I6fx, index - iSIP89I6fx);
            if (tagIndex != -1)
                index = tagIndex;
            string found = aYpP03Uetm.Substring(iSIP89I6fx, index - iSIP89I6fx);
            // When the terminator comes first, the position moves past its full length, not just
            // one character. A '<' that wins moves the position one past it.
            iSIP89I6fx = index + (tagIndex != -1 ? 1 : terminator.Length);
            return found;
        }

        private void ParseAttributes(XmlElement e)
        {
            // Each pass reads one attribute. The loop ends when no name can be read, for example
            // at '>' or '/', or when the input runs out.
            while (iSIP89I6fx < kycPkv8XXM)
            {
                SkipSpaces();
                string name = FindName();
                if (name == null)
                    return;
                iSIP89I6fx += name.Length;
                SkipSpaces();
                // An attribute cut off by the end of input keeps its own name as its value.
                if (iSIP89I6fx >= kycPkv8XXM)
                {
                    FindAttributeValue(e, name, name);
                    return;
                }
                // A name not followed by '=' takes its own name as its value, like the cut-off case
                // above, and the loop moves on to the next name.
                if (aYpP03Uetm[iSIP89I6fx] != '=')
                {
                    FindAttributeValue(e, name, name);
                    continue;
                }
                // Step over '=' and any spaces after it. If nothing follows, the name again serves
                // as the value.
                iSIP89I6fx++;
                SkipSpaces();
                if (iSIP89I6fx >= kycPkv8XXM)
                {
                    FindAttributeValue(e, name, name);
                    return;
                }
                char quote = aYpP03Uetm[iSIP89I6fx];
                string attValue;
                if (quote == '"' || quote == '\'')
                {
                    iSIP89I6fx++;
                    // Find stops at the closing quote or at '>', and it already steps one past
                    // whichever it hit. A matching quote right after that is skipped as well.
                    attValue = Find(new char[] { '>', quote });
                    if (iSIP89I6fx < kycPkv8XXM && aYpP03Uetm[iSIP89I6fx] == quote)
                        iSIP89I6fx++;
                }
                else if (quote == '>')
                {
                    // '>' right after '=' gives an empty value. The '>' is not consumed here, so
                    // the next pass finds no name there and returns.
                    attValue = null;
                }
                else
                {
                    attValue = GetNextElementName();
                }
                // A null value becomes an empty string. Any other value has its entities decoded,
                // so "a&amp;b" is stored as "a&b".
                attValue = attValue != null ? ReplaceHTMLEntity(attValue) : "";
                FindAttributeValue(e, name, attValue);
            }
        }

        private string SkipSpaces()
        {
            // Advances the position past any run of whitespace and returns that run, or null when
            // there was none.
            string spaces = FindSpaces();
            if (spaces == null)
                return null;
            iSIP89I6fx += spaces.Length;
            return spaces;
        }
    }
}
