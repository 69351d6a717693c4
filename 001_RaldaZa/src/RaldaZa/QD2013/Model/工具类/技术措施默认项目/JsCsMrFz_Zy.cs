/*
 * Names one 专业 group and keeps its JsCsMrFz_Xm items in a list that JsCsMrFzHelper fills after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.工具类.技术措施默认项目
{
    public class JsCsMrFz_Zy
    {

        private XElement _zyEl;
        /// <summary>
        /// 专业名称
        /// </summary>
        string _Mc;

        public string Mc
        {
            get { return _Mc; }
            set { _Mc = value; }
        }

        List<JsCsMrFz_Xm> _jsCsMrFz_Xms;

        public List<JsCsMrFz_Xm> JsCsMrFz_Xms
        {
            get { return _jsCsMrFz_Xms; }
            set { _jsCsMrFz_Xms = value; }
        }

        /// <summary>
        /// Creates the empty list so callers can add items at once.
        /// </summary>
        public JsCsMrFz_Zy()
        {
            _jsCsMrFz_Xms = new List<JsCsMrFz_Xm>();
        }

        /// <summary>
        /// The list is created before the 名称 read, so a missing attribute leaves Mc null but the
        /// list still usable for the helper's Add calls.
        /// </summary>
        public JsCsMrFz_Zy(XElement el_zy)
        {
            try
            {
                _jsCsMrFz_Xms = new List<JsCsMrFz_Xm>();

                _Mc = (string)el_zy.Attribute(("名称")).Value;
            }
            catch
            {
            }
        }
    }

}
