/*
 * Nests in the form a small model that pairs an XmItem with a match flag.
 */
using RaldaZa.UIControl;
using System.Data.SQLite;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : System.Windows.Forms.Form
    {
        public partial class XmItemModel
        {
            public XmItem XmItem { get; set; }
            /// <summary>
            /// A bool auto-property, false until set; neither property checks its value, so XmItem
            /// can be null.
            /// </summary>
            public bool IsMatch { get; set; }
        }
    }
}
