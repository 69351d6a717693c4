/*
 * Holds one configured row, a Range and its Xs coefficient, and joins both into one text for
 * display.
 */
using System;

namespace RaldaZa.QD2013.QDCommon.Configs
{
    /// <summary>
    /// 楼宇层配置
    /// </summary>
    public class LkLcInfo
    {
        /// <summary>
        /// Kept as unparsed text; nothing here checks its form.
        /// </summary>
        private string range;

        /// <summary>
        /// 高度或层
        /// </summary>
        public string Range
        {
            get { return range; }
            set { range = value; }
        }

        private double xs;

        /// <summary>
        /// 系数
        /// </summary>
        public double Xs
        {
            get { return xs; }
            set { xs = value; }
        }

        public string DisPalyMember
        {
            // Range "1-3" with Xs 1.2 gives "1-3 1.2"; the number is formatted with the current
            // culture.
            get { return string.Format("{0} {1}", Range, Xs); }
        }
    }
}
