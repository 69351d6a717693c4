using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 单项工程：下挂单位工程
    /// </summary>
    [Serializable]
    public partial class Dxgc : GcCatalog
    {
        private CatalogList<Dwgc> _catalogs;

        public double DeRgf { get; set; }

        //验工时加的固定分部
        public bool YgGdFz { get; set; }

        public CatalogList<Dwgc> Catalogs { get => OwnedList(ref _catalogs); set => _catalogs = value; }

        [XmlIgnore]
        public CatalogList<Dwgc> ChildCatalogs => Catalogs;

        [XmlIgnore]
        public string Mc { get => Name; set => Name = value; }

        public override IGcCatalogList GetCatalogs()
        {
            return Catalogs;
        }

        public Dwgc NewItem()
        {
            return Catalogs.NewItem();
        }

        public double SumJe()
        {
            return Catalogs.Sum(c => c.JE);
        }
    }
}
