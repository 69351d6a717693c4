using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程信息：计价类型、清单、编制类别等
    /// </summary>
    [Serializable]
    public partial class GcInfo : Element
    {
        public string JJLX { get; set; }

        public string Listing { get; set; }

        public string BZLB { get; set; }

        public string JSLX { get; set; }

        public string GCLX { get; set; }

        public string Zylb { get; set; }

        public string SJZylb { get; set; }

        public string Region { get; set; }
    }
}
