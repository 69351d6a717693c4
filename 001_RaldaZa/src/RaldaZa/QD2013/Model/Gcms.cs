using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程描述：工程概况项及审核信息，目录节点都带有
    /// </summary>
    [Serializable]
    public partial class Gcms : ValuationElement
    {
        private GcKeyValueList<GcgkItem> _gcgk;

        public GcKeyValueList<GcgkItem> Gcgk { get => OwnedList(ref _gcgk); set => _gcgk = value; }

        //当前选中的工程概况项，按 DBID 在各文档的概况中找同一项
        public static GcgkItem ActiveGcgkItem { get; set; } = new GcgkItem();
    }

    [Serializable]
    public partial class GcgkItem : GcKeyValue
    {
        public string LB { get; set; }

        public string BZ { get; set; }

        public string Bl { get; set; }

        public long DBID { get; set; }
    }
}
