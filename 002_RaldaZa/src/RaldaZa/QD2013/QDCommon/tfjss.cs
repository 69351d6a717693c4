/*
 * Holds three string attributes, jss, jklx and xz, copied from an XML element. A null element
 * leaves all three null.
 */
using RaldaZa.Framework.Extension;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class TfJss
    {
        #region 固有属性

        private string _jss;

        public string Jss
        {
            get { return this._jss; }
            set { this._jss = value; }
        }

        private string _xz;

        public string Xz
        {
            get { return this._xz; }
            set { this._xz = value; }
        }

        private string _jklx;

        /// <summary>
        /// 计量单位类型
        /// </summary>
        public string Jklx
        {
            get { return this._jklx; }
            set { this._jklx = value; }
        }
        #endregion 固有属性

        #region 构造函数

        /// <summary>
        /// Only these three attributes are read; anything else on the element is ignored.
        /// </summary>
        public TfJss(XElement element)
        {
            if (element == null)
            {
                return;
            }

            this.Jss = (string)element.AttribAsString("jss");

            this.Jklx = (string)element.AttribAsString("jklx");

            this.Xz = (string)element.AttribAsString("xz");
        }
        #endregion
    }
}
