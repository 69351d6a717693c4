/*
 * Holds six double totals as plain properties with no logic. Each starts at 0 until a caller sets
 * it, and the owner constructor passes its argument to the Element base.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.验工.调差
{
    [Serializable]
    public class TcYgSummary : Element
    {
        public TcYgSummary() : base() { }

        public TcYgSummary(object owner) : base(owner) { }


        /// <summary>
        /// The backing field names differ from the property names. Formatter serialization of this
        /// [Serializable] class records field names, so renaming these fields alters the stored
        /// data.
        /// </summary>
        private double _MdlYwgSl;
        public double WC_SBSL
        {
            get { return _MdlYwgSl; }
            set { _MdlYwgSl = value; }
        }

        private double _MdlTcSl;
        public double WC_SDSL
        {
            get { return _MdlTcSl; }
            set { _MdlTcSl = value; }
        }

        private double _MdlWgHj;
        public double WC_SBHJ
        {
            get { return _MdlWgHj; }
            set { _MdlWgHj = value; }
        }

        private double _MdlSumHj;
        public double WC_SDHJ
        {
            get { return _MdlSumHj; }
            set { _MdlSumHj = value; }
        }

        private double _MdlJch;
        public double WC_SBJCHJ
        {
            get { return _MdlJch; }
            set { _MdlJch = value; }
        }

        private double _MdlTcJch;
        public double WC_SDJCHJ
        {
            get { return _MdlTcJch; }
            set { _MdlTcJch = value; }
        }

    }

}
