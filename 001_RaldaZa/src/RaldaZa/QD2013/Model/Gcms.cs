using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程描述：工程概况项及审核信息，目录节点都带有
    /// </summary>
    [Serializable]
    public partial class Gcms : Element
    {
        private GcKeyValueList<GcgkItem> _gcgk;

        public GcKeyValueList<GcgkItem> Gcgk { get => OwnedList(ref _gcgk); set => _gcgk = value; }
    }

    [Serializable]
    public class GcgkItem : GcKeyValue
    {
        public string LB { get; set; }

        public string BZ { get; set; }

        public string Bl { get; set; }
    }
}
