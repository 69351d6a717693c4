using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 计算值的栈：PushInfo 开一层，各项在当前层按编码累加，PopInfo 把本层乘以倍数加回上一层
    /// </summary>
    public partial class CalcInfoStack : IDisposable
    {
        private readonly Stack<InfoLevel> _levels = new Stack<InfoLevel>();
        private InfoLevel _cur = new InfoLevel();

        public static CalcInfoStack NewCalcInfoStack()
        {
            return new CalcInfoStack();
        }

        public CalcInfoStack()
        {
        }

        public CalcInfoStack(bool keepConst)
        {
            KeepConst = keepConst;
        }

        public bool KeepConst { get; private set; }

        public InfoLevel CurInfo => _cur;

        public InfoLevel Current => _cur;

        public void Dispose()
        {
            Clear(true);
        }

        public void ResetCurrent()
        {
            _cur = new InfoLevel();
        }

        public void PushInfo()
        {
            _levels.Push(_cur);
            _cur = new InfoLevel();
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
            InfoLevel top = _cur;
            _cur = _levels.Count > 0 ? _levels.Pop() : new InfoLevel();
            foreach (InfoItem i in top)
                AddCalcedItem(i.Code, i.Name, i.IgnoreMultiply ? i.Value : i.Value * scale, i.Lx);
        }

        public void Clear(bool all)
        {
            _levels.Clear();
            _cur = new InfoLevel();
        }

        public InfoItem FindInfoItem(string code)
        {
            return _cur.FirstOrDefault(i => i.Code == code);
        }

        public InfoItem FindInfo(string name)
        {
            return _cur.FirstOrDefault(i => i.Name == name);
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

        public InfoItem AddCalcedItem(string code, string caption, double value, int lx = 0)
        {
            InfoItem item = FindOrCreate(code);
            if (!string.IsNullOrEmpty(caption))
                item.Name = caption;
            item.Value += value;
            item.Lx = lx;
            return item;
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

        public void RestoreInfo(ICalcedInfo info)
        {
            _cur = new InfoLevel();
            AssignInfo(info);
        }

        public bool FindCalcedValue(string code, out double value)
        {
            value = 0d;
            return ToFindCalcedValue(code, ref value);
        }

        public bool FindCalcedValue(string code, out object value)
        {
            double d;
            bool found = FindCalcedValue(code, out d);
            value = found ? d : null;
            return found;
        }

        //汇总规则的计算项：按变量名建，带上规则的匹配方式与内容
        public InfoItem FindOrCreate(HlCalcRuleItem rule)
        {
            InfoItem item = FindOrCreate(rule.Bl);
            item.HMatch = rule.HMatch;
            item.Nr = rule.Nr;
            item.HMatch2 = rule.HMatch2;
            item.Nr2 = rule.Nr2;
            return item;
        }

        //可改变量：按编码，再按名称
        public double GetCanMdVarValue(string name)
        {
            InfoItem item = FindInfoItem(name) ?? FindInfo(name);
            return item == null ? 0d : item.Value;
        }

        public void BackSetCanMdVarValue(string name, double value)
        {
            (FindInfoItem(name) ?? FindInfo(name) ?? FindOrCreate(name)).Value = value;
        }

        //取另一栈当前层各项的副本
        public void CopyFromAnotherStack(CalcInfoStack other)
        {
            _cur = new InfoLevel();
            _cur.AddRange(other._cur.Select(i => i.Clone()));
        }

        //当前层各值按位数舍入
        public void FormatWs(int ws)
        {
            foreach (InfoItem i in _cur)
                i.Value = Math.Round(i.Value, ws, MidpointRounding.AwayFromZero);
        }
    }

    public class InfoLevel : List<InfoItem>
    {
        public List<InfoItem> Items => this;

        public List<InfoItem> InfoItems => this;

        public InfoItem FindByCode(string code)
        {
            return Find(i => i.Code == code);
        }
    }
}
