/*
 * Parses a range expression into a lower and upper code bound, or into an allow-all flag, then
 * answers whether a given code falls inside that range. The constructor tries its cases in a fixed
 * order and stops at the first one that applies. IsInRange checks the flag first. It then picks
 * one of two DeBmUtils comparisons by the kind string, which only SetKind assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model;

namespace SerialRangeFilter
{
    class BmRangeRule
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
        public BmRangeRule(string ptbBm)
        {
            // A null input leaves both bounds null and the allow-all flag false.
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

            Regex hRegex = new Regex(ResourceStrings.StringTable.lCt3WjtfUFd(237222));
            Regex rRegex = new Regex(ResourceStrings.StringTable.lCt3WjtfUFd(237052));

            // The two regex forms are tried before the split, and groups 1 and 2 of whichever
            // matches first become the lower and upper bounds.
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

            // This test and the split use the untrimmed input, so the pieces keep any outer
            // whitespace. For example, "10~20" gives lower "10" and upper "20", while "1~2~3"
            // yields three pieces and leaves both bounds null.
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

            // A lone code matching this pattern becomes a one-value range, and input that matches
            // no case leaves both bounds null.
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

            // The kind stays null unless SetKind is called, so by default BmInRange is used.
            if (GetKind() == ResourceStrings.StringTable.lCt3WjtfUFd(237190))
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
