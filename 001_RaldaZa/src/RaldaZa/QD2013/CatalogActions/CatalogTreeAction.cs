/*
 * Shared base for catalog tree actions: it keeps the catalog view passed to the constructor and
 * offers ExpandTreeToLevel, which walks the view's rrwZofa2F1Q tree recursively and expands or
 * collapses nodes by depth. Subclasses call it from PerformAction with a fixed level and mode.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using Newtonsoft.Json;
namespace RaldaZa.QD2013.CatalogActions
{
    using DevExpress.XtraTreeList;
    using System;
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

    abstract class CatalogTreeAction : DocumentWorkspaceAction
    {
        public CatalogTreeAction(CatalogViews.DocumentCatalogView a)
        {
            GcCatalogView = a;
        }

        private CatalogViews.DocumentCatalogView gcCatalogView;
        public CatalogViews.DocumentCatalogView GcCatalogView {
            get{ return gcCatalogView; }
            set
            { gcCatalogView = value; 
            }
        }

        /// <summary>
        /// leve is compared with the zero-based TreeNode.Level, so root nodes are level 0. For
        /// example, leve 2 with isExpand expands levels 0 to 2.
        /// </summary>
        public void ExpandTreeToLevel(int leve, bool isExpand)
        {
            //目录树展开Action
            Action<TreeNodeCollection> fun = null;
            // fun is first set to null so that the lambda body can call itself through fun.
            fun = (nodes) =>
            {
                foreach (TreeNode nod in nodes)
                {
                    // leve is captured and never reset. Each node whose own Tag and parent's Tag
                    // are both Dxgc pushes the limit one level deeper for every node visited after
                    // it.
                    if (nod.Parent != null && nod.Tag is Dxgc && nod.Parent.Tag is Dxgc)
                    {
                        leve = leve + 1;
                    }
                    if (isExpand)
                    {
                        if (nod.Level > leve)
                        {
                            continue;
                        }
                        nod.Expand();
                        if (nod.Level < leve)///只展开几级
                        {
                            fun.Invoke(nod.Nodes);
                        }
                    }
                    else
                    {
                        if (nod.Level >= leve)
                        {
                            nod.Collapse();
                        }
                        else
                        {
                            nod.Expand();
                        }
                        // Collapse mode recurses into every child whatever its depth, so every
                        // node at or below leve ends up collapsed.
                        fun.Invoke(nod.Nodes);
                    }
                }
            };

            fun.Invoke(GcCatalogView.rrwZofa2F1Q.Nodes);
        }
    }
}
