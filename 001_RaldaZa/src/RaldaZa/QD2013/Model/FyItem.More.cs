using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        public string GCNR { get; set; }

        public string ZBBM { get; set; }

        public string FeiLv { get; set; }

        public string Jsjc { get; set; }

        public string FyCode { get; set; }

        public string FBJJSS { get; set; }

        public string FLBL { get; set; }

        public string JXBL { get; set; }

        public bool Bjrhj { get; set; }

        public bool Bkjz { get; set; }

        public double XTFL { get; set; }

        //费率由用户自定（不随系统费率）
        public bool IsCustomFl { get; set; }

        public void SetIsCustomFl(string fieldName, string value)
        {
            if (fieldName == nameof(FL))
                IsCustomFl = !string.IsNullOrEmpty(value);
        }

        public double JXFL { get; set; }

        public double FyValue { get; set; }

        //标准合价（计算器写入）
        public double BZHJ { get; set; }

        public string DM { get; set; }

        //生产厂家、产地
        public string SCCJ { get; set; }

        public string CD { get; set; }

        //数量计算式
        public string SLJSS { get; set; }

        public string F子目代码 { get; set; }

        public string F费率代码 { get; set; }

        //项目价值、服务内容、总承包服务费类别
        public double XMJZ { get; set; }

        public string FWNR { get; set; }

        public string ZcbFwfLb { get; set; }

        [XmlIgnore]
        public string LB { get => FyLb; set => FyLb = value; }

        public double HJ2 { get; set; }

        [XmlIgnore]
        public FyList SubItems => FyItems;

        //独立取费时本项自己的综合单价表
        public FyTable ZhdjFy { get; set; }

        [XmlIgnore]
        public bool DlqfRefreshed { get; set; }

        [XmlIgnore]
        public string Dw { get => DW; set => DW = value; }

        [XmlIgnore]
        public string Unit { get => DW; set => DW = value; }

        //计算式取 数量*单价
        public void GenerateJssBySlAndDj()
        {
            JSS = string.Format("{0}*{1}", SL, DJ);
        }

        public ShType GetShType()
        {
            return Type;
        }

        public IElementList OwnerAsElementList()
        {
            return OwnerAsList() as IElementList;
        }

        public bool IsDlQf()
        {
            return ZhdjFy != null;
        }

        [XmlIgnore]
        public bool IsMatched { get; set; }

        public FyTable SetDlqf(bool dlqf, FyTable table)
        {
            ZhdjFy = XmItem.DlqfTable(this, ZhdjFy, dlqf, table);
            return ZhdjFy;
        }
    }
}
