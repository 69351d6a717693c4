namespace RaldaZa.QD2013.QDBusiness
{
    //工日换算窗体读的换算项数据（取自其数据字段）
    public partial class CgHsItem
    {
        public string Bh { get => code; set => code = value; }
        /// <summary>换算所挂清单的编号、名称、单位</summary>
        public string Qdbh => GetDataFieldValue<string>(nameof(Qdbh));
        public string Qdmc => GetDataFieldValue<string>(nameof(Qdmc));
        public string Qddw => GetDataFieldValue<string>(nameof(Qddw));
        /// <summary>类型（人工、机械等）</summary>
        public string Lx => GetDataFieldValue<string>(nameof(Lx));
        public double WorkW => GetDataFieldValue<double>(nameof(WorkW));
        public double Ysf => GetDataFieldValue<double>(nameof(Ysf));
        public double Yssl => GetDataFieldValue<double>(nameof(Yssl));
        /// <summary>所属换算组</summary>
        public CgHsGroup CgHsGroup { get; set; }
    }
}
