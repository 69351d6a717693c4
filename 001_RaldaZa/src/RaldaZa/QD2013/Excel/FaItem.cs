using System.Collections.Generic;

namespace RaldaZa.QD2013.Excel
{
    /// <summary>导入方案中的一个字段：名称（转换时的键）与表头上可能的写法（以 | 分隔）</summary>
    public class FieldItem
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        /// <summary>表头文字是否为本字段（名称或任一写法，去掉空白后相同）</summary>
        public bool Matches(string header)
        {
            if (string.IsNullOrWhiteSpace(header))
                return false;
            header = header.Replace(" ", "").Replace("\n", "").Trim();
            if (header == Name)
                return true;
            foreach (string c in (Caption ?? "").Split('|'))
                if (c.Trim().Length > 0 && header == c.Trim())
                    return true;
            return false;
        }
    }

    /// <summary>一个导入方案：名称与其字段</summary>
    public class FaItem
    {
        public string Name { get; set; }

        public List<FieldItem> Fields { get; } = new List<FieldItem>();
    }
}
