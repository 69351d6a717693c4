namespace RaldaZa.Framework.Helper
{
    public partial class SafeHtmlParser
    {
        private static readonly char[] charsEntityEnd;

        private System.Xml.XmlDocument htmlDocument;
        private string strhtmlSource;
        private string ElementName;
        private int endLimitindex;
        private int currIndex;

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
            int startIndex = currIndex;
            sb.Append(ReadToEnd());
            // The position is restored, so the remaining content can be read without being
            // consumed.
            currIndex = startIndex;
            if (sb.Length != 0)
                return sb.ToString();
            // Empty content gives null rather than "".
            return null;
        }

        private string ParseInner(char c)
        {
            if (currIndex >= endLimitindex)
                return "";
            int endIndex = strhtmlSource.IndexOf(c, currIndex);
            // With no delimiter, everything left is read.
            if (endIndex == -1)
                return ReadToEnd();
            // The stop is pulled back to the first '<' before the delimiter, so the text read
            // never runs into a tag.
            int tagIndex = strhtmlSource.IndexOf('<', currIndex, endIndex - currIndex);
            if (tagIndex != -1)
                endIndex = tagIndex;
            string result = strhtmlSource.Substring(currIndex, endIndex - currIndex);
            // The position moves one past the stop, skipping the delimiter or the '<'.
            currIndex = endIndex + 1;
            return result;
        }

        private string ParseProcessingInstruction(out string val)
        {
            int startIndex = currIndex;
            val = ParseName();
            string name = ParseValue();
            // The position is restored, so both parses leave the parser where it started.
            currIndex = startIndex;
            return name;
        }
    }
}
