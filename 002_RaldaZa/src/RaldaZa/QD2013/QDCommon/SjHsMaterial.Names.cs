namespace RaldaZa.QD2013.QDCommon
{
    // 设计换算窗口所用的名称
    public partial class SjHsMaterial
    {
        public string Code { get => BH; set => BH = value; }

        public string Name { get => MC; set => MC = value; }

        /// <summary>产品名</summary>
        public string Cpm { get => MC; set => MC = value; }

        /// <summary>单价</summary>
        public string Zjgj { get => DJ; set => DJ = value; }

        /// <summary>显示顺序</summary>
        public int Xssx => Sort ?? 0;
    }
}
