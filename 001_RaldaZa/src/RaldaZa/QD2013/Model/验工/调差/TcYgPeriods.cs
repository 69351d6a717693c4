/*
 * Adds indexed accessors over the list of TcYgPeriod items that fall back to a default instead of
 * throwing when the index runs past the end.
 */
using System;
using System.Windows.Forms;

using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.验工.调差
{
    /// <summary>
    /// 调差分期
    /// </summary>
    [Serializable]
    public class TcYgPeriods : ElementList<TcYgPeriod>
    {
        public TcYgPeriods() : base() { }

        public TcYgPeriods(object owner) : base(owner) { }

        /// <summary>
        /// Returns 0 past the end: with Count 3, i = 3 gives 0, while i = 2 reads this[2].SBJCHJ.
        /// </summary>
        public double GetSbHj(int i)
        {
            double d = 0;
            if (i <= (this.Count - 1))
            {
                d = this[i].SBJCHJ;
            }
            return d;
        }

        public double GetSdHj(int i)
        {
            double d = 0;
            if (i <= (this.Count - 1))
            {
                d = this[i].SDJCHJ;
            }
            else
                d = 0;
            return d;
        }

        /// <summary>
        /// A null result means the index is past the end, so callers must check for it.
        /// </summary>
        public TcYgPeriod GetPeriod(int i)
        {
            TcYgPeriod p = null;
            if (i <= (this.Count - 1))
            {
                p = this[i];
            }
            else
                p = null;

            return p;
        }

    }
}
