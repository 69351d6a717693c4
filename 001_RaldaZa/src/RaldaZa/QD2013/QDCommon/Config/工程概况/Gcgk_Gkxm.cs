/*
 * Builds one 工程概况 entry from an XML element, choosing which attributes to read by the element's
 * local name. A GkxmItem fills the item fields, while a GkxmGroup fills only Caption, GroupId and
 * XxZy. Attributes are read one at a time in a fixed order inside a single try block, so a value
 * that fails to parse stops the reading silently and leaves every later field at its default.
 * Gkxms starts empty and is not filled by this class.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Config.工程概况
{
    /// <summary>
    ///     工程概况
    /// </summary>
    public class Gcgk_Gkxm
    {
        #region -- 属性 --

        /// <summary>
        ///     工程概况列表
        /// </summary>
        public List<Gcgk_Gkxm> Gkxms { get; set; }

        /// <summary>
        ///     名称
        /// </summary>
        public string Mc { get; set; }

        /// <summary>
        ///     变量
        /// </summary>
        public string Bl { get; set; }

        /// <summary>
        ///     是否可编辑
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        ///     表结构类型
        /// </summary>
        public string BjLx { get; set; }

        /// <summary>
        ///     标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        ///     组号
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        ///     信息源
        /// </summary>
        public string XxZy { get; set; }

        /// <summary>
        ///     选择范围
        /// </summary>
        public string XzFw { get; set; }

        /// <summary>
        ///     默认值
        /// </summary>
        public string DefVal { get; set; }

        /// <summary>
        ///     存在默认值
        /// </summary>
        public bool ExistDefVal { get; set; }

        #endregion

        #region -- 构造函数 --

        public Gcgk_Gkxm(XElement element)
        {
            Gkxms = new List<Gcgk_Gkxm>();
            DefVal = null;
            try
            {
                // A null element, like one with any other local name, leaves every field at its
                // default: strings null, GroupId 0, CanEdit and ExistDefVal false.
                if (element == null) return;
                var xname = element.Name;
                var xnameLocalName = xname.LocalName;
                if (xnameLocalName.Equals("GkxmItem"))
                {
                    if (element.Attribute("Mc") != null) Mc = (string) element.Attribute("Mc").Value;
                    if (element.Attribute("Caption") != null) Caption = (string) element.Attribute("Caption").Value;
                    // int.Parse throws on text such as "abc" or an empty string; the empty catch
                    // swallows that, so Bl, CanEdit, BjLx, XzFw and DefVal are then never read.
                    if (element.Attribute("GroupId") != null) GroupId = int.Parse((string) element.Attribute("GroupId").Value);
                    if (element.Attribute("Bl") != null) Bl = (string) element.Attribute("Bl").Value;
                    // bool.Parse accepts "true" or "false" in any letter case; any other text
                    // aborts the remaining reads.
                    if (element.Attribute("CanEdit") != null)
                        CanEdit = bool.Parse((string) element.Attribute("CanEdit").Value);
                    if (element.Attribute("BjLx") != null) BjLx = (string) element.Attribute("BjLx").Value;
                    if (element.Attribute("XzFw") != null) XzFw = (string) element.Attribute("XzFw").Value;
                    // ExistDefVal tells a present but empty attribute (DefVal="" gives true with
                    // an empty string) apart from an absent one, where DefVal stays null.
                    if (element.Attribute("DefVal") != null)
                    {
                        DefVal = (string) element.Attribute("DefVal").Value;
                        ExistDefVal = true;
                    }
                }
                else if (xnameLocalName.Equals("GkxmGroup"))
                {
                    if (element.Attribute("Caption") != null) Caption = (string) element.Attribute("Caption").Value;
                    if (element.Attribute("GroupId") != null) GroupId = int.Parse((string) element.Attribute("GroupId").Value);
                    if (element.Attribute("XxZy") != null) XxZy = (string) element.Attribute("XxZy").Value;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
