namespace RaldaZa.QD2013.Model
{
    public partial class GcgkItem
    {
        //报价清单类型
        public string BJQLX { get; set; }

        //说明、类型、可选值（分号分隔）、报表取值、缺省值：来自模板的工程概况项
        public string Desc { get; set; }

        public string Type { get; set; }

        public string Values { get; set; }

        public string BbValue { get; set; }

        public string DefaultValue { get; set; }
    }
}
