namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    // What the main-material price page reads on a summary row.
    public partial class ClHzItem
    {
        /// <summary>与主要材料的对应方式："1" 按类别，"2" 另按组价工料机名称，"3" 另按工料机名称</summary>
        public string GL_CJLDFYST { get; set; }

        /// <summary>关联数量</summary>
        public double GLSL { get; set; }

        /// <summary>分摊比例</summary>
        public double GLFTBL { get; set; }

        /// <summary>在自动关联窗体中列出</summary>
        public bool ShowToFrom { get; set; }
    }
}

namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    public partial class ClHzItem
    {
        /// <summary>有来源含量可算</summary>
        public bool IsCalculable => HLRecList.Count > 0;

        /// <summary>按数量、单价重算合价</summary>
        public void Refresh()
        {
            HJ = SL * DJ;
        }
    }
}
