/*
 * Holds an item's bh, mc and dw attributes, read from an XML element by the constructor. A null
 * element leaves them null.
 */
using RaldaZa.Framework.Extension;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class TfXm
    {
        #region 固有属性

        private string _bh;

        public string Bh
        {
            get { return this._bh; }
            set { this._bh = value; }
        }

        private string _mc;

        public string Mc
        {
            get { return this._mc; }
            set { this._mc = value; }
        }

        private string _dw;

        public string Dw
        {
            get { return this._dw; }
            set { this._dw = value; }
        }

        /// <summary>
        /// The constructor never sets Zfl, so it stays 0 until a caller assigns it.
        /// </summary>
        private double _zfl;

        public double Zfl
        {
            get { return this._zfl; }
            set { this._zfl = value; }
        }


        #endregion 固有属性

        #region 构造函数

        public TfXm(XElement element)
        {
            if (element == null)
            {
                return;
            }

            this.Bh = (string)element.AttribAsString("bh");
            this.Mc = (string)element.AttribAsString("mc");
            this.Dw = (string)element.AttribAsString("dw");
        }
        #endregion
    }
}
