using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 计算结果的快照，存于元素的 CalcedInfo
    /// </summary>
    [Serializable]
    public class CalcInfoVector : ICalcedInfo
    {
        private readonly List<InfoItem> _items;

        public CalcInfoVector(IEnumerable<InfoItem> items)
        {
            _items = items.Select(i => i.Clone()).ToList();
        }

        public double FindCalcedValue(string code)
        {
            InfoItem item = _items.FirstOrDefault(i => i.Code == code);
            return item == null ? 0d : item.Value;
        }

        public double GetFyValue(string name)
        {
            InfoItem item = _items.FirstOrDefault(i => i.Name == name) ?? _items.FirstOrDefault(i => i.Code == name);
            return item == null ? 0d : item.Value;
        }

        public IEnumerable<InfoItem> GetInfoItems()
        {
            return _items;
        }

        //按编码，再按名称
        public void DoOnVariable(string name, out double value, out bool found)
        {
            InfoItem item = _items.FirstOrDefault(i => i.Code == name) ?? _items.FirstOrDefault(i => i.Name == name);
            found = item != null;
            value = found ? item.Value : 0d;
        }

        public double GetDouble(string code)
        {
            double v;
            bool found;
            DoOnVariable(code, out v, out found);
            return v;
        }

        public void ScaleInfo(double scale)
        {
            _items.ForEach(i => i.Value *= scale);
        }

        //按编码取项，没有时新建
        public InfoItem FindOrCreate(string code)
        {
            InfoItem item = _items.FirstOrDefault(i => i.Code == code);
            if (item == null)
                _items.Add(item = new InfoItem { Code = code, Name = code });
            return item;
        }
    }
}
