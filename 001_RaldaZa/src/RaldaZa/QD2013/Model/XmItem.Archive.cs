using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        [XmlIgnore]
        public string Spec { get => GG; set => GG = value; }

        [XmlIgnore]
        public string Memo { get => Remark; set => Remark = value; }

        [XmlIgnore]
        public string Gclx { get => GCLB; set => GCLB = value; }

        [XmlIgnore]
        public HLList Xhls => HLItems;

        /// <summary>属性说明</summary>
        public string SxMemo { get; set; }

        public string CustomPrice { get; set; }

        public string CustomRygf { get; set; }

        /// <summary>属性说明并入名称</summary>
        public void ApplySxMemo()
        {
            if (!string.IsNullOrEmpty(SxMemo))
                Name = Name + SxMemo;
        }
    }
}
