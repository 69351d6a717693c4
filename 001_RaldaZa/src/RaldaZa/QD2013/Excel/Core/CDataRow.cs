using System.Collections.Generic;

namespace RaldaZa.QD2013.Excel.Core
{
    /// <summary>
    /// Excel 表中识别出的一行：行标记（DataTag 数据行、SkipTag 跳过、RemoveTag 接上一行）与按字段名取的各格文字
    /// </summary>
    public class CDataRow
    {
        public CDataRow(int rowIndex, string ident)
        {
            RowIndex = rowIndex;
            Ident = ident;
        }

        /// <summary>在表中的行号（从 0 起）</summary>
        public int RowIndex { get; }

        /// <summary>行标记</summary>
        public string Ident { get; set; }

        /// <summary>字段名 → 格中文字</summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
    }
}
