/*
 * Carries two total-and-ratio pairs, one under WC_ and one under WWC_, as plain settable values;
 * nothing here computes one value from another or checks its range.
 */
using System;

namespace RaldaZa.QD2013.Model.验工.费用
{
    [Serializable]
    public class FyYgSummary : Element 
    {
        public FyYgSummary() : base()
        {
        }

        public FyYgSummary(object owner)
            : base(owner)
        {
        }

        public double WC_HJ
        {
            get { return _WC_HJ; }
            set { _WC_HJ = value; }
        }

        /// <summary>
        /// The ratio is not tied to WC_HJ, so it keeps its value until a caller overwrites it, even
        /// after the total changes.
        /// </summary>
        public double WC_BL
        {
            get { return _WC_BL; }
            set { _WC_BL = value; }
        }

        public double WWC_HJ
        {
            get { return _WWC_HJ; }
            set { _WWC_HJ = value; }
        }

        public double WWC_BL
        {
            get { return _WWC_BL; }
            set { _WWC_BL = value; }
        }

        private double _WC_HJ;

        private double _WC_BL;

        private double _WWC_HJ;

        private double _WWC_BL;
    }
}
