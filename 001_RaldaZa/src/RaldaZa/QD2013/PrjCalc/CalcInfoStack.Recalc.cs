using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    // Members of the calculation stack that the project calculators call.
    public partial class CalcInfoStack : IEnumerable<InfoItem>
    {
        private readonly List<InfoItem> _cacheInfos = new List<InfoItem>();

        // 当前的标识（清单类别等）及其分组：其后记入的各项归于此标识
        public string CurIdent { get; private set; }

        public InfosGroupType CurGroup { get; private set; }

        public void PushCurIDentInfo(string ident, InfosGroupType group, bool keep = false)
        {
            CurIdent = ident;
            CurGroup = group;
            if (keep && !string.IsNullOrEmpty(ident))
                FindOrCreate(ident);
        }

        // 暂存的计算项：CheckCacheInfos 时并入当前层
        public List<InfoItem> CacheInfos => _cacheInfos;

        public void CheckCacheInfos()
        {
            foreach (InfoItem i in _cacheInfos)
                AddCalcedItem(i.Code, i.Name, i.Value, i.Lx);
            _cacheInfos.Clear();
        }

        // 按编码、再按名称找当前层的项
        public InfoItem Find(string name)
        {
            return FindInfoItem(name) ?? FindInfo(name);
        }

        // 按材料类别重设计算项的值；找到时返回 true
        public bool ResetCalcInfoByCllb(string name, double value)
        {
            InfoItem item = Find(name);
            if (item == null)
                return false;
            item.Value = value;
            return true;
        }

        public IEnumerator<InfoItem> GetEnumerator()
        {
            return _cur.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
