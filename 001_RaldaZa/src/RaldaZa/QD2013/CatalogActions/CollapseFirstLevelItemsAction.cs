/*
 * Collapses the catalog tree so that only the top levels stay open, by calling the inherited depth
 * walk in collapse mode.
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

    [Cmd("目录.收缩一级分项")]
    class CollapseFirstLevelItemsAction : CatalogTreeAction
    {
        public CollapseFirstLevelItemsAction(CatalogViews.DocumentCatalogView a)
            : base(a)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {

            // With leve 3 and isExpand false, levels 0 to 2 are expanded and levels 3 and deeper
            // are collapsed, subject to the Dxgc depth shift.
            ExpandTreeToLevel(3, false);
            // The method returns null, so it produces no IHistoryMemento for this change.
            return null;
        }
    }
}
