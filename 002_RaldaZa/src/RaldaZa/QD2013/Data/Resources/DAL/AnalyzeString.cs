/*
 * Turns a comma-separated list of conditions into one parenthesized OR expression on the column
 * key. GetAnalyzeString walks the tokens and passes any token containing '~' to
 * BuildRangeExpression, which builds its own OR fragment from the first two '~' parts. Every other
 * token is joined to key as it stands, with '*' turned into '%'.
 */
using System;
using System.Linq;

namespace RaldaZa.QD2013.Data.Resources.DAL
{
    /// <summary>
    /// 默认实现了IAnalyzeString接口，根据表达式str以及key构建查询条件字符串。
    /// </summary>
    public class AnalyzeString : IAnalyzeString
    {
        public string GetAnalyzeString(string str, string key)
        {
            string strText = "";
            // Empty tokens, as from "a,,b" or a trailing comma, are skipped below.
            string[] strArray = str.Split(new char[] { ',' });

            for (int i = 0; i < strArray.Length; i++)
            {
                if (string.IsNullOrEmpty(strArray[i]))
                {
                    continue;
                }
                if (strArray[i].IndexOf("~") > -1)
                {
                    strText = strText + " " + this.BuildRangeExpression(strArray[i], key) + " or ";
                }
                else if (strArray[i].IndexOf("*") > -1)
                {
                    strText = strText + " " + key + " " + strArray[i].Replace('*', '%') + " or ";
                }
                else
                {
                    strText = strText + " " + key + " " + strArray[i] + " or ";
                }
            }
            // When every token was empty, the input comes back unchanged rather than as "()".
            if (string.IsNullOrEmpty(strText))
            {
                return str;
            }
            if (strText.Length > 0)
            {
                // Drops the final " or " (four characters); for example, str "=1,like a*" with key
                // "x" gives "( x =1 or  x like a%)".
                strText = strText.Substring(0, strText.Length - 4);
            }
            return string.Concat(new string[] { "(", strText, ")" });
        }

        private string BuildRangeExpression(string value, string key)
        {
            string text = "";
            // Only parts 0 and 1 are read; anything after a second '~' is ignored.
            string[] strArray = value.Split(new char[] { '~' });
            string str2 = string.Empty;
            for (int i = 0; i < strArray.Length; i++)
            {
                if (string.IsNullOrEmpty(strArray[i]))
                {
                    continue;
                }
                // For a part with '-', the bracketed fragment holds num2 + 2 and the text after
                // the last '-'; for part 0 only, the text up to and including that '-' is kept in
                // str2.
                int num2 = strArray[i].LastIndexOf('-');
                if (i == 0)
                {
                    if (strArray[i].IndexOf('-') <= -1)
                    {
                        text = text + key + " " + strArray[i] + " or";
                    }
                    else
                    {
                        str2 = strArray[i].Substring(0, num2 + 1);
                        text = text + " (" + key + " " + (num2 + 2) + " " + strArray[i].Substring(num2 + 1, strArray[i].Length - num2 - 1) + ") or";
                    }
                }
                else if (i == 1)
                {
                    if (strArray[i].IndexOf('-') <= -1)
                    {
                        text = text + " " + key + " " + strArray[i] + " or";
                    }
                    else
                    {
                        text = text + " (" + key + " " + (num2 + 2) + " " + strArray[i].Substring(num2 + 1, strArray[i].Length - num2 - 1) + ") or";
                    }
                }
            }
            if (!string.IsNullOrEmpty(str2))
            {
                // For example, "ab-5~7" with key "k" reaches "k ab-  (k 4 5) or k 7 or" here,
                // before trimming.
                text = key + " " + str2 + " " + text;
            }
            if (text.Length > 0)
            {
                // Removes the trailing " or" (three characters).
                text = text.Substring(0, text.Length - 3);
            }
            return text;
        }

        public AnalyzeString()
        {
        
        }
    }
}
