using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 单位工程：下挂分项工程，自身也持有项目列表和费用表
    /// </summary>
    [Serializable]
    public partial class Dwgc : GcCatalog
    {
        private CatalogList<Fxgc> _catalogs;

        public double DeRgf { get; set; }

        public string BH { get; set; }

        public string Remark { get; set; }

        //浮动系数（%）
        public double FBXS { get; set; }

        public CatalogList<Fxgc> Catalogs { get => OwnedList(ref _catalogs); set => _catalogs = value; }

        [XmlIgnore]
        public CatalogList<Fxgc> Fxgcs => Catalogs;

        public override IElementList GetCatalogs()
        {
            return Catalogs;
        }

        public Fxgc NewItem()
        {
            return Catalogs.NewItem();
        }
    }
}
