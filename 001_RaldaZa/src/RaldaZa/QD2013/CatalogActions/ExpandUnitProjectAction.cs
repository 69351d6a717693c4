/*
 * Expands the catalog tree down to a fixed depth by calling the inherited depth walk in expand
 * mode.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using Newtonsoft.Json;
namespace RaldaZa.QD2013.CatalogActions
{
    using DevExpress.XtraTreeList;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Drawing2D;
    using System.IO.IsolatedStorage;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Properties;
    using RaldaZa.QD2013.WorkSpace;
    using RaldaZa.QD2013.WorkSpace.工程目录;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using IEnumerator = System.Collections.IEnumerator;
    using System.Web;

    [Cmd("目录.展开单位工程")]
    class ExpandUnitProjectAction : CatalogTreeAction
    {
        public ExpandUnitProjectAction(CatalogViews.DocumentCatalogView a)
            : base(a)
        {
        }
            
        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {

            // With leve 2 and isExpand true, levels 0, 1 and 2 are expanded. Recursion stops at
            // level 2, so the expanded state of level 3 nodes is left as it was.
            ExpandTreeToLevel(2, true);
            // Returns null rather than an IHistoryMemento.
            return null;
        }
    }
}
