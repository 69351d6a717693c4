using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 存下的一组项目值（控制价、送审...）
    /// </summary>
    [Serializable]
    public class XmValueStoreInfo : Element
    {
        public string MC { get; set; }

        public string DW { get; set; }

        public double SL { get; set; }

        public double DJ { get; set; }

        public double HJ { get; set; }

        public double FL { get; set; }
    }
}
