using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        [XmlIgnore]
        public CatalogMb Mb => new CatalogMb(Info);

        //关联的模板
        [XmlIgnore]
        public string GlModelMb => Info.GlMbName;

        //原名称
        public string YMC { get; set; }

        //模板名称：本级未设时取上级的
        public string ReversalMbMc()
        {
            GcCatalog c = ReversalParent<GcCatalog>(true, p => !string.IsNullOrEmpty(p.Info.MBMC));
            return c == null ? string.Empty : c.Info.MBMC;
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        //所用模板文件的校验码
        public string Md5 { get; set; }

        //按模板重设后是否又有改动
        [XmlIgnore]
        public bool IsModified { get; set; }

        //按模板重设了表格：目录与其下各项都待重算
        public void CheckUpAllItemChanged(string templateId)
        {
            SetCalcedFalse(true);
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        /// <summary>
        /// 加入计日工（零星工作）项目：零星项目为空时列出人工、材料、施工机械三项
        /// </summary>
        public void AddJRGXMs()
        {
            if (LxItems.Count > 0)
                return;
            foreach (string name in new[] { "人工", "材料", "施工机械" })
                LxItems.NewItem().Name = name;
        }
    }
}
