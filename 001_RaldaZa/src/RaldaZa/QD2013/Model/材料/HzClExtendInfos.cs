using System;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.Model.材料
{
    /// <summary>
    /// 材料汇总的扩展信息：按编码记下在汇总表上设的标记，重新汇总后仍然保留
    /// </summary>
    [Serializable]
    public class HzClExtendInfo : Element, IClBh
    {
        public string BH { get; set; }
        public bool IsLockDj { get; set; }
        public bool IsZycl { get; set; }
        public bool XZ { get; set; }
    }

    [Serializable]
    public class HzClExtendInfos : ElementList<HzClExtendInfo>
    {
        [NonSerialized]
        private ClBmFinder<HzClExtendInfo> _finder;

        /// <summary>reuse 为 true 时沿用上次建的索引</summary>
        public ClBmFinder<HzClExtendInfo> GetFinder(bool reuse)
        {
            if (!reuse || _finder == null)
                _finder = new ClBmFinder<HzClExtendInfo>(this);
            return _finder;
        }

        /// <summary>按汇总项加一条扩展信息，标记取自该项</summary>
        public HzClExtendInfo AddNewItem(ClHzItem item)
        {
            HzClExtendInfo info = NewItem();
            info.BH = item.BH;
            info.IsLockDj = item.IsLockDj;
            info.IsZycl = item.IsZycl;
            info.XZ = item.XZ;
            _finder?.AddItem(info);
            return info;
        }
    }
}
