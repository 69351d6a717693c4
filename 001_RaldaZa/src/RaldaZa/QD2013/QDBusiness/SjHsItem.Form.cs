namespace RaldaZa.QD2013.QDBusiness
{
    // 设计换算窗口所用的名称
    public partial class SjHsItem
    {
        /// <summary>适用的定额编号范围（同 RationRange）</summary>
        public string Bh => RationRange;

        /// <summary>适用的设备定额编号范围（同 Sbdebhfw）</summary>
        public string BmBh => Sbdebhfw;

        /// <summary>系数换算的定额编号</summary>
        public string XsXmBh { get; set; }

        /// <summary>系数换算的编码范围</summary>
        public string XsBmBh { get; set; } = "";
    }
}
