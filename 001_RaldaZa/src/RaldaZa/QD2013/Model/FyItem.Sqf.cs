using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // 审取费界面所用的名称
    public partial class FyItem
    {
        /// <summary>费用项在模板中的标识</summary>
        public string FeeItem_ID => FyId;

        public object GetFieldValue(string name) => GetPropertyValue(name);
    }

    public partial class GcCatalog
    {
        [XmlIgnore]
        public FyTableList FeeTables => FyTables;
    }

    public partial class FyTableList
    {
        [XmlIgnore]
        public FyTable FirstFyTable => Count > 0 ? this[0] : null;

        [XmlIgnore]
        public FyTable SecondFyTable => Count > 1 ? this[1] : null;

        /// <summary>默认的费用表：费用汇总表</summary>
        [XmlIgnore]
        public FyTable DefaultFyTable => ZjHz();
    }
}
