/*
 * Holds one menu action read from an XML element. The Catption and Tag attributes are read as
 * strings, and Visible is parsed as a bool with false passed as the default. All three are set
 * once in the constructor and can be changed later through the setters.
 */
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 且只是一些简单的信息。
    /// </summary>
    public class ActionExt
    {
        string catption;
        string tag;
        bool visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionExt(
            XElement e)
        {
            Catption = XElementExtensions.AttribAsString(e, "Catption");
            Tag = XElementExtensions.AttribAsString(e, "Tag");
            // An element without a usable Visible attribute falls back to false, which leaves the
            // action hidden.
            Visible = XElementExtensions.AttribAs<bool>(e, "Visible", false);
        }

        /// <summary>
        /// 菜单的标题
        /// </summary>
        public string Catption
        {
            get { return this.catption; }
            set { this.catption = value; }
        }

        /// <summary>
        /// 菜单的名称，也是每个模块的唯一辨识字符串。
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { visible = value; }
        }
    }
}
