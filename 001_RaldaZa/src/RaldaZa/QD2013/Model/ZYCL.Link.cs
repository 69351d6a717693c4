using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class ZYCL
    {
        //比例：送审合价与金额之比
        public double B { get; set; }

        [XmlIgnore]
        public string LinkNameStr => GLLB.GetGCLBText();

        [XmlIgnore]
        public string JZText => IsAssociated ? "编码" : "序号";

        //关联方式的各项文字
        [XmlIgnore]
        public string ShowGLLBText => GLLB.NotAssociate.GetGCLBText();

        [XmlIgnore]
        public string ZYCLGLLBNew => GLLB.AssociateNumber.GetGCLBText();

        [XmlIgnore]
        public string ZYCLXGLLB => GLLB.AssociatePrice.GetGCLBText();

        [XmlIgnore]
        public string AssociateState => GLLB.AllAssociate.GetGCLBText();
    }
}
