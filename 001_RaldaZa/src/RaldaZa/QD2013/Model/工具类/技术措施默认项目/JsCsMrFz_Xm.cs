/*
 * Holds the 编号, 名称 and 单位 attributes of one 项目 element as Bh, Mc and Dw.
 */
using System;
using System.Xml.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.工具类.技术措施默认项目
{
    public class JsCsMrFz_Xm
    {
        XElement _xmEl;

        string _Bh;

        public string Bh
        {
            get { return _Bh; }
            set { _Bh = value; }
        }
        string _Mc;

        public string Mc
        {
            get { return _Mc; }
            set { _Mc = value; }
        }
        string _Dw;

        public string Dw
        {
            get { return _Dw; }
            set { _Dw = value; }
        }
        /// <summary>
        /// Attributes are read in order, and a missing one throws on Value and is swallowed; for
        /// example, with no 名称, Bh is set but Mc and Dw stay null.
        /// </summary>
        public JsCsMrFz_Xm(XElement el_xm)
        {
            try
            {
                _Bh = (string)el_xm.Attribute(("编号")).Value;
                _Mc = (string)el_xm.Attribute(("名称")).Value;
                _Dw = (string)el_xm.Attribute(("单位")).Value;
            }
            catch
            {
            }            
        }

    }
}
