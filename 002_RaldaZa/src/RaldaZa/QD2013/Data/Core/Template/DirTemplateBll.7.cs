/*
 * Checks whether any direct child of the XML root supplied by XmlParser has a FullNames attribute
 * exactly equal to the given string.
 */
using RaldaZa.QD2013.Data.Core.Db;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    /// <summary>
    /// 目录模板业务
    /// </summary>
    public partial class DirTemplateBll
    {
        #region 目录管理

        /// <summary>
        /// 判断目录是否存在
        /// </summary>
        /// <param name="findStr"></param>
        /// <returns></returns>
        public bool ExistDir(string findStr)
        {
            // A new parser is created on each call, so the check reads whatever Root it exposes at
            // that moment.
            XmlParser xml = new XmlParser();
            // Comparison is exact and case-sensitive; each child must carry FullNames, since its
            // Value is read without a null check.
            return xml.Root.Elements().Where(ele => ele.Attribute("FullNames").Value == findStr).Count() > 0;
        }
        #endregion
    }
}
