using System.Linq;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;

namespace 计算式
{
    /// <summary>
    /// 一个项目的计算式行：由项目的计算式（JSS）读入，逐行计算，存回时计算式以“+”连接、工程量为各行之和
    /// </summary>
    public class ExpHelper
    {
        public ExpHelper(XmItem item)
        {
            Item = item;
            Lines = new ExpLineList();
            if (item != null && !string.IsNullOrEmpty(item.JSS))
            {
                var line = new ExpLine { Exp = item.JSS };
                line.Result = CalcValue(line);
                Lines.Add(line);
            }
        }

        public XmItem Item { get; private set; }

        public ExpLineList Lines { get; private set; }

        public double CalcValue(ExpLine line)
        {
            return string.IsNullOrEmpty(line.Exp) ? 0d : CalcUtils.TryToCalc(line.Exp, true);
        }

        /// <summary>把各行写回项目；setGcl 时工程量取各行结果之和</summary>
        public void SaveChanged(bool setGcl)
        {
            if (Item == null)
                return;
            var lines = Lines.Where(x => !string.IsNullOrEmpty(x.Exp)).ToList();
            Item.JSS = string.Join("+", lines.Select(x => x.Exp));
            if (setGcl)
                Item.SL = lines.Sum(x => x.Result);
        }
    }
}
