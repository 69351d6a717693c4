using System.Text;

namespace pak.Helper
{
    /// <summary>字符串帮助：全角转半角（written from its caller, the Excel import's row list）</summary>
    public static class StrHelper
    {
        /// <summary>全角字符（含全角空格）转为对应的半角字符</summary>
        public static string SBCtoDBCs(string input)
        {
            if (input == null)
                return null;
            var sb = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (c == '\u3000')
                    sb.Append(' ');
                else if (c >= '\uFF01' && c <= '\uFF5E')
                    sb.Append((char)(c - 0xFEE0));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
