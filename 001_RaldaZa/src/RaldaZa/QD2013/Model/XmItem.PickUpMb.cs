namespace RaldaZa.QD2013.Model
{
    // Members the template-extraction window (QdViewShare/提取模板项目) reads and writes on an item.
    public partial class XmItem
    {
        /// <summary>提取模板项目的具体位置（措施清单编号）</summary>
        public string JtwzBh { get; set; }

        /// <summary>提取到分部分项时的具体位置编号</summary>
        public string JtwzBhByFbfX { get; set; }

        /// <summary>选中的模板项目编号</summary>
        public string FeeCode { get; set; }
    }

    public partial class Dwgc
    {
        /// <summary>提取的定额保留原名称（不去掉首尾空白）</summary>
        public bool KeepDeName { get; set; }
    }
}
