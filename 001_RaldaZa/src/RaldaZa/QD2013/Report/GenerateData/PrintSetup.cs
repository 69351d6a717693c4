namespace RaldaZa.QD2013.Report.GenerateData
{
    /// <summary>
    /// 报表打印设置
    /// </summary>
    public partial class PrintSetup
    {
        /// <summary>起始页码</summary>
        public string BeginPageNum { get; set; }
        public bool IsBeginPage { get; set; }
        /// <summary>只打一个表头</summary>
        public bool OneHead { get; set; }
        /// <summary>上下标</summary>
        public bool SubScript { get; set; }
        public string StringFormating { get; set; }
        /// <summary>换算符号</summary>
        public bool IsHsfh { get; set; }
        public string Hsfh { get; set; }
        /// <summary>项目特征</summary>
        public bool IsXmtz { get; set; }
        /// <summary>特征序号及其前后符号</summary>
        public bool IsTzxh { get; set; }
        public string tzxhbegin { get; set; }
        public string tzxhend { get; set; }
        /// <summary>项目分隔符</summary>
        public bool IsXmfgf { get; set; }
        public string XmFgf { get; set; }
        /// <summary>材料类别、排序字段、排序方式</summary>
        public string CllbValue { get; set; }
        public string Clpxzd { get; set; }
        public string Clpx { get; set; }
        /// <summary>不含补充品含量</summary>
        public bool IsExCludeBcpHl { get; set; }
        /// <summary>空白（不打印）：清单、定额、材料、设备的数量和单价，造价汇总，项目编码</summary>
        public bool Iskxqdsl { get; set; }
        public bool Iskxdesl { get; set; }
        public bool Iskxclsl { get; set; }
        public bool Iskxsbsl { get; set; }
        public bool Iskxqddj { get; set; }
        public bool Iskxdedj { get; set; }
        public bool Iskxcldj { get; set; }
        public bool Iskxsbdj { get; set; }
        public bool Iskxzjhz { get; set; }
        public bool Iskxxmbm { get; set; }
    }
}
