/*
 * Builds one settings group from an XML element: its DxXms child is parsed into a list of DxXm and
 * its DeDxs child into a list of DeDx. The constructor creates both lists before calling Parse. As
 * a result, each list exists and is simply empty when its section is missing or element is null.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 得到单个大项特征配置项
    /// </summary>
    public class DxxsConfigItem
    {
        /// <summary>
        /// 解析定额查找配置文件中的<see cref="DxxsConfigItem"/>结点解析后转化为的对象
        /// </summary>
        /// <param name="element"><see cref="XElement"/>结点元素，在本程序中为MyRGBGJBX.xml中的<see cref="XName"/>="DxxsConfigParams"的<see cref="XElement"/></param>
        public DxxsConfigItem(XElement element)
        {
            this.DxXms = new List<DxXm>();

            this.DeDxs = new List<DeDx>();

            Parse(element);
        }

        /// <summary>
        /// 将Xml文档解析
        /// </summary>
        /// <param name="element">XElement 文档对象</param>
        private void Parse(XElement element)
        {
           XElement XdxArr, XdeDxArr;

            // The null-conditional operator makes a null element give no section instead of
            // throwing. Only a direct child named DxXms is read, and if several exist, Element
            // returns the first.
            XdxArr = element?.Element("DxXms");
            if(XdxArr != null)
                foreach (var e in XdxArr.Elements("DxXm"))
                {
                    this.DxXms.Add(new DxXm(e));
                }
            
            // Each child picked from the DeDxs section goes to the DeDx constructor, which reads
            // its Xm, Yz and Fw attributes.
            XdeDxArr = element?.Element("DeDxs");
            if(XdeDxArr != null)
                foreach (var e in XdeDxArr.Elements("DxXm"))
                {
                    this.DeDxs.Add(new DeDx(e));
                }
        }

        private List<DxXm> _DxXms;

        public List<DxXm> DxXms
        {
            get { return _DxXms; }
            set { _DxXms = value; }
        }

        private List<DeDx> _DeDxs;

        public List<DeDx> DeDxs
        {
            get { return _DeDxs; }
            set { _DeDxs = value; }
        }
    }
}
