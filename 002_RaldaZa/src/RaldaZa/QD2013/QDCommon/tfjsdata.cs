/*
 * Reads one XML element into a record: the tsz, jklx and xz attributes become string properties,
 * and every other attribute becomes a numeric entry in Data under the attribute's name.
 */
using RaldaZa.Framework.Extension;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class TfJsData
    {

        #region 固有属性
        private string _tsz;

        /// <summary>
        /// 特殊值
        /// </summary>
        public string Tsz
        {
            get { return this._tsz; }
            set { this._tsz = value; }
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

        private Dictionary<string, double> _data;

        /// <summary>
        /// 数据
        /// </summary>
        public Dictionary<string, double> Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        #endregion 固有属性

        #region 构造函数

        public TfJsData(XElement element)
        {
            // Data is created before the null check, so a null element still yields an empty
            // dictionary rather than a null one.
            this.Data = new Dictionary<string, double>();

            if (element == null)
            {
                return;
            }

            this.Tsz = (string)element.AttribAsString("tsz");

            this.Jklx = (string)element.AttribAsString("jklx");

            this.Xz = (string)element.AttribAsString("xz");

            // Keys come from XName.ToString(), so a namespaced attribute is stored as
            // "{namespace}name" rather than its bare local name.
            foreach (var attate in element.Attributes().Where(x => x.Name.ToString()
                .In("tsz", "jklx", "xz") == false))
            {
                if (!this.Data.ContainsKey(attate.Name.ToString()))
                {
                    // The value is converted with 0 as the default; for price="2.5" the entry is
                    // price → 2.5.
                    this.Data.Add(attate.Name.ToString(), element.AttribAs<double>(attate.Name.ToString(), 0d));
                }
            }
        }
        #endregion
    }
}
