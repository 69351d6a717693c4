namespace RaldaZa.Framework.Helper
{
    public partial class SafeHtmlParser
    {
        private static readonly char[] charsEntityEnd;

        private System.Xml.XmlDocument g68P5V4vHk;
        private string aYpP03Uetm;
        private string SfKPY3XD8M;
        private int kycPkv8XXM;
        private int iSIP89I6fx;

        static SafeHtmlParser()
        {
            charsEntityEnd = new char[2] { '&', ';' };
        }

        private SafeHtmlParser()
        {
        }

        private string ParseContent()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int startIndex = iSIP89I6fx;
            sb.Append(ReadText());
            // The position is restored, so the remaining content can be read without being
            // consumed.
            iSIP89I6fx = startIndex;
            if (sb.Length != 0)
                return sb.ToString();
            // Empty content gives null rather than "".
            return null;
        }

        private string ParseInner(char c)
        {
            if (iSIP89I6fx >= kycPkv8XXM)
                return "";
            int endIndex = aYpP03Uetm.IndexOf(c, iSIP89I6fx);
            // With no delimiter, everything left is read.
            if (endIndex == -1)
                return ReadToEnd();
            // The stop is pulled back to the first '<' before the delimiter, so the text read
            // never runs into a tag.
            int tagIndex = aYpP03Uetm.IndexOf('<', iSIP89I6fx, endIndex - iSIP89I6fx);
            if (tagIndex != -1)
                endIndex = tagIndex;
            string result = aYpP03Uetm.Substring(iSIP89I6fx, endIndex - iSIP89I6fx);
            // The position moves one past the stop, skipping the delimiter or the '<'.
            iSIP89I6fx = endIndex + 1;
            return result;
        }

#if SECOND_COPY
        private string ParseProcessingInstruction(out string val)
        {
            int startIndex = iSIP89I6fx;
            string name = ParseName();
            val = ParseValue();
            // The position is restored, so both parses leave the parser where it started.
            iSIP89I6fx = startIndex;
            return name;
        }
#endif
    }
}
