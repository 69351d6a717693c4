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

        //清单界面状态栏：项目已勾选
        [XmlIgnore]
        public bool IsChecked { get; set; }

        //清单的措施归属（按原编码）
        public void SetQdCsGs()
        {
            CsGs = CsGsHelper.GetCsGs(YBH);
        }

        //云南20定额：定额人工费为人工按定额价的合价
        public void AddDergfOfYn20()
        {
            Dergf = HLItems.TotalDeJe(ClRcjType.Rg);
        }
    }
}
