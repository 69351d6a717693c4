using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 计算值的栈：PushInfo 开一层，各项在当前层按编码累加，PopInfo 把本层乘以倍数加回上一层
    /// </summary>
    public partial class CalcInfoStack
    {
        private readonly Stack<List<InfoItem>> _levels = new Stack<List<InfoItem>>();
        private List<InfoItem> _cur = new List<InfoItem>();

        public static CalcInfoStack NewCalcInfoStack()
        {
            return new CalcInfoStack();
        }

        public CalcInfoStack()
        {
        }

        public IEnumerable<InfoItem> CurInfo => _cur;

        public void PushInfo()
        {
            _levels.Push(_cur);
            _cur = new List<InfoItem>();
        }

        public void PushInfo(int count, bool keep)
        {
            for (int i = 0; i < count; i++)
                PushInfo();
        }

        public void PushInfoAndClear()
        {
            Clear(false);
            PushInfo();
        }

        public void PopInfo(double scale, bool keep = false)
        {
            List<InfoItem> top = _cur;
            _cur = _levels.Count > 0 ? _levels.Pop() : new List<InfoItem>();
            foreach (InfoItem i in top)
                AddCalcedItem(i.Code, i.Name, i.IgnoreMultiply ? i.Value : i.Value * scale, i.Lx);
        }

        public void Clear(bool all)
        {
            _levels.Clear();
            _cur = new List<InfoItem>();
        }

        public InfoItem FindInfoItem(string code)
        {
            return _cur.FirstOrDefault(i => i.Code == code);
        }

        public InfoItem Find(string code)
        {
            return FindInfoItem(code);
        }

        public InfoItem FindInfo(string name)
        {
            return _cur.FirstOrDefault(i => i.Name == name);
        }

        public InfoItem GetInfoItem(string name)
        {
            return FindInfo(name);
        }

        public void Add(InfoItem item)
        {
            _cur.Add(item);
        }

        public bool ToFindCalcedValue(string code, ref double value)
        {
            InfoItem item = FindInfoItem(code);
            if (item != null)
                value = item.Value;
            return item != null;
        }

        public double GetValue(string code)
        {
            return FindCalcedValue(code);
        }

        public void SetValue(string code, double value)
        {
            FindOrCreate(code).Value = value;
        }

        public InfoItem AddValue(string code, double value)
        {
            return AddCalcedItem(code, code, value, 0);
        }

        public InfoItem FindOrCreate(string code)
        {
            InfoItem item = FindInfoItem(code);
            if (item == null)
            {
                item = new InfoItem { Code = code, Name = code };
                _cur.Add(item);
            }
            return item;
        }

        public double FindCalcedValue(string code)
        {
            InfoItem item = FindInfoItem(code);
            return item == null ? 0d : item.Value;
        }

        //费用程序取变量值（VariableProc）：按编码，再按名称
        public void DoOnVariable(string name, out double value, out bool found)
        {
            InfoItem item = FindInfoItem(name) ?? FindInfo(name);
            found = item != null;
            value = found ? item.Value : 0d;
        }

        public double ReadInfo(string code)
        {
            return FindCalcedValue(code);
        }

        public InfoItem AddCalcedItem(string code, string caption, double value, int lx = 0)
        {
            InfoItem item = FindOrCreate(code);
            if (!string.IsNullOrEmpty(caption))
                item.Name = caption;
            item.Value += value;
            item.Lx = lx;
            return item;
        }

        public InfoItem AppendCalcedItem(string code, string caption, double value, int lx)
        {
            return AddCalcedItem(code, caption, value, lx);
        }

        public InfoItem AppendInfo(string code, string caption, double value, int lx)
        {
            return AddCalcedItem(code, caption, value, lx);
        }

        public InfoItem AddInfo(string name, string exp, double value)
        {
            InfoItem item = AddCalcedItem(name, name, value, 0);
            item.Expression = exp;
            return item;
        }

        public ICalcedInfo CloneInfo(bool deep = false)
        {
            return new CalcInfoVector(_cur);
        }

        //把已算得的结果加到当前层
        public void AssignInfo(ICalcedInfo info)
        {
            if (info == null)
                return;
            foreach (InfoItem i in info.GetInfoItems())
                AddCalcedItem(i.Code, i.Name, i.Value, i.Lx);
        }

        public void AddInfoItemArray(ICalcedInfo info)
        {
            AssignInfo(info);
        }

        public void RestoreInfo(ICalcedInfo info)
        {
            _cur = new List<InfoItem>();
            AssignInfo(info);
        }
    }
}
