using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 分项工程，可再分下级分项
    /// </summary>
    [Serializable]
    public partial class Fxgc : GcCatalog
    {
        private CatalogList<Fxgc> _catalogs;
        private ZpsClList _zpsZcItems;
        private ZpsClList _zpsSbItems;

        public string Unit { get; set; }

        public bool AllowDownToAdjust { get; set; }

        //主材改动后可生成主材定额
        [XmlIgnore]
        public bool CanAddZcDe { get; set; }

        public ZpsClList ZpsZcItems { get => OwnedList(ref _zpsZcItems); set => _zpsZcItems = value; }

        public ZpsClList ZpsSbItems { get => OwnedList(ref _zpsSbItems); set => _zpsSbItems = value; }

        public CatalogList<Fxgc> Catalogs { get => OwnedList(ref _catalogs); set => _catalogs = value; }

        [XmlIgnore]
        public string Mc { get => Name; set => Name = value; }

        [XmlIgnore]
        public double Je { get => JE; set => JE = value; }

        public override IGcCatalogList GetCatalogs()
        {
            return Catalogs;
        }

        public Fxgc NewItem()
        {
            return Catalogs.NewItem();
        }

        public T NewItem<T>() where T : Fxgc, new()
        {
            var c = new T();
            c.Ident = global::RaldaZa.Framework.Core.Identifier.GuidToLongId();
            Catalogs.Add(c);
            return c;
        }
    }
}
