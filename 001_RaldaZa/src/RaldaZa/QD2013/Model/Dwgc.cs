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

        private ElementList<目录.QdRelationItem> _qdRelaionItemsTypeList;
        private ElementList<目录.QdRelationItem> _qdRelaionItemsAddTypeList;
        private ElementList<目录.QdRelationItem> _qdRelaionItemsDeleteTypeList;

        //清单关联：本身的、隐含增加的、隐含删除的
        public ElementList<目录.QdRelationItem> QdRelaionItemsTypeList { get => OwnedList(ref _qdRelaionItemsTypeList); set => _qdRelaionItemsTypeList = value; }

        public ElementList<目录.QdRelationItem> QdRelaionItemsAddTypeList { get => OwnedList(ref _qdRelaionItemsAddTypeList); set => _qdRelaionItemsAddTypeList = value; }

        public ElementList<目录.QdRelationItem> QdRelaionItemsDeleteTypeList { get => OwnedList(ref _qdRelaionItemsDeleteTypeList); set => _qdRelaionItemsDeleteTypeList = value; }

        [XmlIgnore]
        public CatalogList<Fxgc> Fxgcs => Catalogs;

        public override IGcCatalogList GetCatalogs()
        {
            return Catalogs;
        }

        public Fxgc NewItem()
        {
            return Catalogs.NewItem();
        }
    }
}
