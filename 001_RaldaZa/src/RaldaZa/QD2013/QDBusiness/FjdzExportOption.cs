using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>导则文件类别</summary>
    public enum DzWdType
    {
        招投标导则文件,
        业绩备案导则文件,
        竣工决算导则文件,
        合同索引
    }

    /// <summary>
    /// 电子导则文件导出选项
    /// </summary>
    public class FjdzExportOption
    {
        public string Name { get; set; }
        public FjDzType Type { get; set; }
        public FjDzType FunctionMark { get; set; }
        public DzWdType DzWdType { get; set; }
        /// <summary>导则定义文件</summary>
        public string DzFileName { get; set; }
        /// <summary>目标专业（"不拆分"为不拆分）</summary>
        public string DestZyType { get; set; }
        public string YbType { get; set; }
        public List<string> YbTypes { get; } = new List<string>();
        public string Zylb { get; set; }
        public bool IsCalcRate { get; set; }
    }
}
