/*
 * Turns XML elements into two plain settings objects. DxXm copies the Xm and Mc attributes into Xm
 * and XmMc, and collects every other attribute into Data as a name-to-double entry. DeDx copies
 * the Xm, Yz and Fw attributes as strings. Both constructors accept a null element and then leave
 * their string properties null. DxxsConfigItem builds its lists of these objects from child
 * elements.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 得到大项特征配置项
    /// </summary>
    public class DxXm
    {
        /// <summary>
        /// 解析定额查找配置文件中的<see cref="DxXm"/>结点解析后转化为的对象，每个DxXm包含大项名称、编码及包含的特点名称及工料机系数
        /// </summary>
        /// <param name="element"><see cref="XElement"/>结点元素，在本程序中为MyRGBGJBX.xml中的<see cref="XName"/>="DxxsConfigParams"的<see cref="XElement"/></param>
        public DxXm(XElement element)
        {
            // Created before the null check, so Data is an empty dictionary rather than null even
            // when element is null.
            this.Data = new Dictionary<string, double>();

            if (element == null) return;

            Xm = element.AttribAsString("Xm");
            XmMc = element.AttribAsString("Mc");

            // Every attribute except Xm and Mc becomes a Data entry keyed by its full name; for
            // example <DxXm Xm="a" Mc="b" Rg="1.2"/> gives Xm "a", XmMc "b" and Data {Rg: 1.2}.
            foreach (var attrib in element.Attributes().Where(x => !x.Name.ToString().In(new string[] { "Xm", "Mc" })))
            {
                // Dictionary.Add throws on an existing key, so only the first occurrence of a name
                // is stored.
                if (!this.Data.ContainsKey(attrib.Name.ToString()))
                    this.Data.Add(attrib.Name.ToString(), element.AttribAs<double>(attrib.Name.ToString(),0));
            }
        }

        private string _Xm;

        public string Xm
        {
            get { return _Xm; }
            set { _Xm = value; }
        }

        private string _XmMc;

        public string XmMc
        {
            get { return _XmMc; }
            set { _XmMc = value; }
        }

        private Dictionary<string, double> _Data;

        public Dictionary<string, double> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }

    public class DeDx
    {
        /// <summary>
        /// 解析定额查找配置文件中的<see cref="DeDx"/>结点解析后转化为的对象
        /// </summary>
        /// <param name="element"><see cref="XElement"/>结点元素，在本程序中为MyRGBGJBX.xml中的<see cref="XName"/>="DxxsConfigParams"的<see cref="XElement"/></param>
        public DeDx(XElement element)
        {
            // With a null element, Xm, Yz and Fw all stay null.
            if (element == null) { return; }

            Xm = element.AttribAsString("Xm");
            Yz = element.AttribAsString("Yz");
            Fw = element.AttribAsString("Fw");
        }

        private string _Xm;

        public string Xm
        {
            get { return _Xm; }
            set { _Xm = value; }
        }

        private string _Yz;

        public string Yz
        {
            get { return _Yz; }
            set { _Yz = value; }
        }

        private string _Fw;

        public string Fw
        {
            get { return _Fw; }
            set { _Fw = value; }
        }
    }
}
