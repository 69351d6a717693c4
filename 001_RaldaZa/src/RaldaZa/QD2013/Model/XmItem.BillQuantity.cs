using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        //子项：挂在同类项目之下
        [XmlIgnore]
        public bool IsSubItem => ParentXm != null && ParentXm.XmType == XmType;

        [XmlIgnore]
        public bool IsListing => IsQdx();

        [XmlIgnore]
        public long Id_Lngth => GetLongId();
    }
}
