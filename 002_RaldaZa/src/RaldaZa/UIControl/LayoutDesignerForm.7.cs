/*
 * Gives the layout designer form a tree list property that other code can read and replace; the
 * namespaces imported here are not used by the code shown.
 */
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows.Forms;
using RaldaZa.Framework;
using RaldaZa.Framework.Utility;
using RaldaZa.Framework.DB;
using RaldaZa.Framework.Service;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Extension.Win;
using RaldaZa.Framework.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using QDDocument;
using QDDocument.RootService;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : Form
    {
        /// <summary>
        /// Automatic property with a public setter: it is null until something assigns it, so code
        /// reading it earlier must handle null.
        /// </summary>
        public cxTreeList TreeList { get; set; }
    }
}
