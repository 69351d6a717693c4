using System;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 费用定额（取费文件）：按模板的费率项
    /// </summary>
    [Serializable]
    public partial class FyDeTable : Element
    {
        private ElementList<FyDeFyItem> _items;

        public string Id { get; set; }

        public string MBID { get; set; }

        public string ZMBID { get; set; }

        public string TemplateId { get; set; }

        public string Ration { get; set; }

        public string sRation { get; set; }

        public ElementList<FyDeFyItem> FyDeFyItems { get => OwnedList(ref _items); set => _items = value; }

        public override IElementList GetChildElementList()
        {
            return FyDeFyItems;
        }
    }

    [Serializable]
    public class FyDeFyItem : FlBaseItem<ElementList<FyDeFyItem>>
    {
        //费率计算式（费率不是数值时）
        public string FlJss { get; set; }

        public string FlRange { get; set; }

        public string Bz { get; set; }

        public string Tj { get; set; }

        public string Cblx { get; set; }

        public string zgf { get; set; }

        public bool IsInvisible { get; set; }
    }

    public partial class Document
    {
        private ElementList<FyDeTable> _fyDeFiles;

        public ElementList<FyDeTable> FyDeFiles { get => OwnedList(ref _fyDeFiles); set => _fyDeFiles = value; }
    }

    public partial class GcCatalog
    {
        public FyDeTable GetFyDeTableByMbId(string mbId)
        {
            Document doc = GetDocument();
            return doc == null ? null : doc.FyDeFiles.FirstOrDefault(t => t.MBID == mbId);
        }
    }
}
