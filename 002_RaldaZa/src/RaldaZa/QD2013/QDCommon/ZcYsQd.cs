/*
 * Builds quantity items and their component entries from XML and keeps a numeric quantity per
 * entry that callers can clear, merge and test. A ZcYsQd item reads Bh, Mc, Sl and Dw attributes,
 * and each child "Zc_Ys_De" element becomes one ZcYsDe. Each ZcYsDe keeps its "Sl" attribute as an
 * expression string and its Tj condition, which AnalysisExp splits into field, operator and value,
 * while its numeric Sl starts at zero. Merging adds quantities into entries matched by BH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    [Serializable()]
    public class ZcYsQd
    {
        /// <summary>
        /// 编号
        /// </summary>
        private string bh;
        /// <summary>
        /// 数量
        /// </summary>
        private double sl;
        /// <summary>
        /// 名称
        /// </summary>
        private string mc;
        /// <summary>
        /// 单位
        /// </summary>
        private string dw;
        /// <summary>
        /// 组成定额
        /// </summary>
        private List<ZcYsDe> des;

        public ZcYsQd()
        {
            // The list is created before the null check, so even an item built from a null element
            // has an empty, non-null entry list.
            des = new List<ZcYsDe>();
        }

        public ZcYsQd(XElement element)
        {
            des = new List<ZcYsDe>();

            if (element == null)
                return;

            bh = (string)element.AttribAsString("Bh");
            mc = (string)element.AttribAsString("Mc");

            // 0.0 is passed as the fallback value for the Sl attribute.
            sl = element.AttribAs("Sl", 0.0);
            dw = (string)element.AttribAsString("Dw");

            // Only direct child elements named "Zc_Ys_De" are read, and they are kept in document
            // order.
            foreach (var elem in element.Elements("Zc_Ys_De"))
                des.Add(new ZcYsDe(elem));
        }

        public string BH { get { return bh; } set { bh = value; } }
        public double SL { get { return sl; } set { sl = value; } }
        public string MC { get { return mc; } set { mc = value; } }
        public string DW { get { return dw; } set { dw = value; } }

        public List<ZcYsDe> Des { get { return des; } set { des = value; } }


        public void ClearSl()
        {
            foreach (var item in Des)
                item.ClearSl();
        }

        /// <summary>
        /// The parameter shadows the field, so the lookups and additions go through the Des
        /// property. For example, if Des holds "A" with Sl 2 and the input holds "A" with Sl 3 and
        /// "B" with Sl 1, then "A" becomes 5 and a copy of "B" is appended.
        /// </summary>
        public void MergeZcYsDe(List<ZcYsDe> des)
        {
            foreach (var item in des)
            {
                // Only the first entry with an equal BH is updated, so a BH repeated in the input
                // is summed into that one entry.
                var first = Des.FirstOrDefault(x => x.BH == item.BH);
                if (first == null)
                    Des.Add(item.Copy() as ZcYsDe);
                else
                    first.Sl += item.Sl;
            }
        }

        /// <summary>
        /// 是否可以新增统计工程量
        /// </summary>
        public bool IsCanAdd { get { if (Des == null) return false; return Des.Any(x => x.IsCanAdd); } }

    }


    [Serializable()]
    public class ZcYsDe
    {
        /// <summary>
        /// 编号
        /// </summary>
        private string bh;

        /// <summary>
        /// 数量表达式
        /// </summary>
        private string _SlExp;

        /// <summary>
        /// 条件
        /// </summary>
        private string tj;

        /// <summary>
        /// This is the computed quantity, kept apart from the raw "Sl" expression string in _SlExp.
        /// </summary>
        private double sl;

        public ZcYsDe()
        {
        }

        public ZcYsDe(XElement element)
        {
            if (element == null)
                return;

            bh = (string)element.AttribAsString("Bh");
            // The XML "Sl" attribute goes into the expression field, not the numeric Sl.
            _SlExp = (string)element.AttribAsString("Sl");
            tj = (string)element.AttribAsString("Tj");
        }

        public string BH { get { return bh; } set { bh = value; } }

        public string SlExp { get { return _SlExp; } set { _SlExp = value; } }

        public string TJ { get { return tj; } set { tj = value; } }
        /// <summary>
        /// 工程量
        /// </summary>
        public double Sl { get { return sl; } set { sl = value; } }

        /// <summary>
        /// 解析条件
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="compare"></param>
        /// <param name="value"></param>
        public void AnalysisExp(string tj, out string fieldName, out string compare, out string value)
        {
            // The lambda reads the tj parameter, which shadows the field of the same name.
            Func<string, List<string>> GetValues = fh =>
            {
                var temp = tj.Replace(fh, "|");
                return temp.Split('|').ToList();
            };

            fieldName = "";
            compare = "";
            value = "";

            if (string.IsNullOrEmpty(tj)) return;

            // Two-character operators are tested before the single characters they contain, so
            // "H<=3" yields "<=" rather than "=" or "<". Text with no operator leaves all three
            // outputs empty.
            if (tj.Contains("<=")) compare = "<=";
            else if (tj.Contains(">=")) compare = ">=";
            else if (tj.Contains("=")) compare = "=";
            else if (tj.Contains("<>")) compare = "<>";
            else if (tj.Contains("<")) compare = "<";
            else if (tj.Contains(">")) compare = ">";
            else { compare = ""; return; }

            // For example, "H<=3" becomes "H|3" and splits into field "H" and value "3". Any
            // pieces after the second are dropped.
            List<string> values = GetValues(compare);

            if (values.Count <= 0) return;

            fieldName = values[0];

            if (values.Count > 1)
                value = values[1];
        }

        /// <summary>
        /// Only the numeric quantity is reset, and the expression and condition are kept.
        /// </summary>
        public void ClearSl()
        {
            Sl = 0;
        }

        /// <summary>
        /// 是否可以累加工程量
        /// </summary>
        public bool IsCanAdd { get { return Sl.IsNotEqZero(); } }
    }


}
