using System.Collections.Generic;

namespace RaldaZa.QD2013.DataCenter
{
    /// <summary>
    /// 其他项目单价表转换库中的一张单价表
    /// </summary>
    public class QtxmXxTable
    {
        public string Mc { get; set; }
        public string Bl { get; set; }
        public List<QtxmXxFyTable> QtxmXxFyTables { get; } = new List<QtxmXxFyTable>();
    }

    public class QtxmXxTables : List<QtxmXxTable>
    {
    }

    /// <summary>
    /// 单价表中的一项费用及其录入项
    /// </summary>
    public class QtxmXxFyTable
    {
        /// <summary>分组标题</summary>
        public string Fzbt { get; set; }
        public string Gcmc { get; set; }
        public string Gcnr { get; set; }
        public string Bl { get; set; }
        public bool Checked { get; set; }
        public List<QtxmXxInputItem> QtxmXxInputItems { get; } = new List<QtxmXxInputItem>();
    }
}
