/*
 * Holds one conversion entry: a double Hsxs, a Ration list and several range and condition
 * strings. It also carries a list of HsxItem records, which the constructor creates empty.
 * ContainRation is the only logic here. It tests whether a given code appears among the entries of
 * Ration, which are separated by commas or semicolons. Every other member is a plain property
 * whose setter runs no checks.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 实际换算项目计算项内容
    /// </summary>
    public partial class SjHsItem
    {
        private double _hsxs;
        public double Hsxs
        {
            get { return _hsxs; }
            set { _hsxs = value; }
        }
        private string _ration;
        public string Ration
        {
            get { return _ration; }
            set { _ration = value; }
        }
        /// <summary>
        /// Returns false when either the argument or Ration is null or empty. Otherwise it compares
        /// the trimmed argument against each trimmed entry. For example, with Ration "A1, B2;C3"
        /// and argument " B2 ", the split gives "A1", " B2" and "C3", and the second entry matches.
        /// </summary>
        public bool ContainRation(string ration)
        {
            if (string.IsNullOrEmpty(ration))
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.Ration))
            {
                return false;
            }
            // Commas and semicolons count as the same separator. Doubled separators such as ",,"
            // yield empty entries, which the loop skips.
            string[] list = this.Ration.Split(new char[] { ',', ';' });
            foreach (string t in list)
            {
                if ( string.IsNullOrEmpty(t) )
                    continue;
                // String.Compare with no options is case-sensitive, so "b2" would not match "B2".
                if (string.Compare(ration.Trim(), t.Trim()) == 0)
                    return true;
            }
            return false;
        }

        private string _lb;
        public string Lb
        {
            get { return _lb; }
            set { _lb = value; }
        }

        private string _Clbhfw;
        public string Clbhfw
        {
            get { return _Clbhfw; }
            set { _Clbhfw = value; }
        }

        private string _Defhsclbhfw;
        public string Defhsclbhfw
        {
            get { return _Defhsclbhfw; }
            set { _Defhsclbhfw = value; }
        }

        private string _RationRange;
        public string RationRange
        {
            get { return _RationRange; }
            set { _RationRange = value; }
        }

        private string _Jxbhfw;
        public string Jxbhfw
        {
            get { return _Jxbhfw; }
            set { _Jxbhfw = value; }
        }

        private string _Tj;
        public string Tj
        {
            get { return _Tj; }
            set { _Tj = value; }
        }

        private string _Lbtj;
        public string Lbtj
        {
            get { return _Lbtj; }
            set { _Lbtj = value; }
        }

        private string _Qzdebhfw;
        public string Qzdebhfw
        {
            get { return _Qzdebhfw; }
            set { _Qzdebhfw = value; }
        }

        private string _Fqzdebhfw;
        public string Fqzdebhfw
        {
            get { return _Fqzdebhfw; }
            set { _Fqzdebhfw = value; }
        }

        private string _Sbdebhfw;
        public string Sbdebhfw
        {
            get { return _Sbdebhfw; }
            set { _Sbdebhfw = value; }
        }

        private List<HsxItem> _HsxItems;
        public List<HsxItem> HsxItems
        {
            get { return _HsxItems; }
            set { _HsxItems = value; }
        }


        /// <summary>
        /// Starting HsxItems as an empty list lets callers add items without a null check, unless a
        /// later set replaces it with null.
        /// </summary>
        public SjHsItem()
        {
            this.HsxItems = new List<HsxItem>();
        }
    }
}
