/*
 * Handles material events for the locking form by adding items as rows of the gllist tree and
 * passing a selected item straight on to LockMaterial.
 */
using System.CodeDom;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
    {
    public partial class LockingMaterialsForm : Form
        {
        #region 锁定材料事件
        private void AppendMaterialNode( ClHzItem item )
            {
            // The cast gives null a type, so the call binds to the overload that takes a
            // TreeListNode parent.
            gllist.AppendObject( (TreeListNode)null, item );
            }
        private void OnMaterialSelected( ClHzItem item )
            {
            LockMaterial( item );
            }
        #endregion
        }
    }
