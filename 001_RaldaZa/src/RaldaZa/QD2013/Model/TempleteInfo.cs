using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 目录所用的模板：定额、取费模板、信息价、机械台班
    /// </summary>
    [Serializable]
    public partial class TempleteInfo : Element
    {
        public string Ration { get; set; }

        public string Province { get; set; }

        public string MBID { get; set; }

        public string MBMC { get; set; }

        public string DirMC { get; set; }

        public string LocateId { get; set; }

        public long XXJIndex { get; set; }

        public string XXJMc { get; set; }

        public long JXTBIndex { get; set; }

        public string JXTBMc { get; set; }

        public string Tags { get; set; }
    }
}
