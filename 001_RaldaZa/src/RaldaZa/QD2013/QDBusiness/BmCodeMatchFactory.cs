using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>编码匹配项：一个编码、编码范围（A~B）或通配式（* ?）；编码匹配时含其子编码</summary>
    public class BmCodeMatchBaseItem
    {
        readonly string _start, _end;
        readonly Regex _regex;

        public BmCodeMatchBaseItem(string expr)
        {
            int i = expr.IndexOf('~');
            if (i >= 0)
            {
                _start = expr.Substring(0, i).Trim();
                _end = expr.Substring(i + 1).Trim();
            }
            else if (expr.IndexOfAny(new[] { '*', '?' }) >= 0)
                _regex = new Regex("^" + Regex.Escape(expr).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            else
                _start = _end = expr;
        }

        public bool IsMatch(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            code = code.Trim();
            if (_regex != null) return _regex.IsMatch(code);
            return string.Compare(code, _start, StringComparison.OrdinalIgnoreCase) >= 0
                && (string.Compare(code, _end, StringComparison.OrdinalIgnoreCase) <= 0
                    || code.StartsWith(_end, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>把编码范围表达式（逗号或分号分隔）转换为匹配项列表</summary>
    public static class BmCodeMatchFactory
    {
        public static List<BmCodeMatchBaseItem> Generate(string exprs)
        {
            var list = new List<BmCodeMatchBaseItem>();
            if (string.IsNullOrEmpty(exprs)) return list;
            foreach (var s in exprs.Split(new[] { ',', '，', ';', '；', '、' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (s.Trim().Length > 0) list.Add(new BmCodeMatchBaseItem(s.Trim()));
            }
            return list;
        }
    }
}
