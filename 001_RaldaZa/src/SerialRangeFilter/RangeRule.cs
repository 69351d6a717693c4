/*
 * Turns a range expression into lower and upper code bounds, or into an allow-all flag, and tests
 * codes against the result. The constructor checks an allow-all token, two regex forms, a '~'
 * split and a single-code pattern, in that order, and returns after the first that applies.
 * IsInRange returns true under the flag. Otherwise it delegates to one of two DeBmUtils
 * comparisons, chosen by comparing the kind set through SetKind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model;

namespace SerialRangeFilter
{
    class RangeRule
    {
        /// <summary>
        /// 权限类型设定,直接返回 true ,无权限
        /// </summary>
        bool _PtbBmNo;
        /// <summary>
        /// 任务包开始编码
        /// </summary>
        string _PtbBmStart;
        /// <summary>
        /// 任务包结束编码
        /// </summary>
        string _PtbBmEnd;
        string _CurrAuthorType;
        /// <summary>
        /// ctor
        /// </summary>
        public RangeRule(string ptbBm)
        {
            // Null input returns at once and keeps every field at its default.
            if (ptbBm == null)
            {
                return;
            }

            string bm = ptbBm.Trim();

            if (bm.Equals(ResourceStrings.StringTable.lCt3WjtfUFd(27988)))
            {
                //全部权限
                PtbBmNo = true;
                return;
            }

            Regex hRegex = new Regex(ResourceStrings.StringTable.lCt3WjtfUFd(236994));
            Regex rRegex = new Regex(ResourceStrings.StringTable.lCt3WjtfUFd(237052));

            // Order matters because a string matching both patterns takes its bounds from the
            // first one, with group 1 as the lower bound and group 2 as the upper.
            if (hRegex.IsMatch(bm))
            {
                Match mc = hRegex.Match(bm);
                SetLowerBound(mc.Groups[1].Value);
                SetUpperBound(mc.Groups[2].Value);
                return;
            }

            if (rRegex.IsMatch(bm))
            {
                Match mc = rRegex.Match(bm);
                SetLowerBound(mc.Groups[1].Value);
                SetUpperBound(mc.Groups[2].Value);
                return;
            }

            // The split works on the raw input rather than the trimmed one. Exactly two pieces are
            // required, so "A~B" sets bounds "A" and "B", and any other count leaves them null.
            if (ptbBm.Contains(ResourceStrings.StringTable.lCt3WjtfUFd(182386)))
            {
                List<String> ptbBmSplitList = ptbBm.Split(new char[] { '~' }).ToList();
                if (ptbBmSplitList.Count == 2)
                {
                    SetLowerBound(ptbBmSplitList[0]);
                    SetUpperBound(ptbBmSplitList[1]);
                }
                return;
            }

            // A single code gives equal lower and upper bounds, so only that code is in range.
            if (Regex.IsMatch(bm, ResourceStrings.StringTable.lCt3WjtfUFd(237094)))
            {
                SetLowerBound(bm);
                SetUpperBound(bm);
            }
        }

        private bool PtbBmNo
        {
            get { return _PtbBmNo; }
            set { _PtbBmNo = value; }
        }
        /// <summary>
        /// 任务包开始编码
        /// </summary>
        public string GetLowerBound()
        {
            return _PtbBmStart;
        }

        public void SetLowerBound(string value)
        {
            _PtbBmStart = value;
        }
        /// <summary>
        /// 任务包结束编码
        /// </summary>
        public string GetUpperBound()
        {
            return _PtbBmEnd;
        }

        public void SetUpperBound(string value)
        {
            _PtbBmEnd = value;
        }

        public string GetKind()
        {
            return _CurrAuthorType;
        }

        public void SetKind(string value)
        {
            _CurrAuthorType = value;
        }

        public bool IsInRange(string bm)
        {
            if (PtbBmNo) return true;

            // With no SetKind call the kind is null, so this falls through to BmInRange.
            if (GetKind() == ResourceStrings.StringTable.lCt3WjtfUFd(165716))
            {
                return DeBmUtils.OrderBmInRange(bm, GetLowerBound(), GetUpperBound());
            }
            else
            {
                return DeBmUtils.BmInRange(bm, GetLowerBound(), GetUpperBound());
            }
        }
    }
}
