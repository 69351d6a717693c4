/*
 * Collects the items currently picked by the workspace filter and opens SjHsForm on them. QdItems
 * are used when the document IsQdjj, and DeItems otherwise. When the dialog closes with OK, the
 * workspace is refreshed and the form's Mementoes are wrapped into one ElementHistoryMementoGroup,
 * which is returned. Null is returned when the dialog is cancelled or no mementos were recorded.
 */
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using System.Data.SQLite;
using System.Data.OleDb;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS.Actions
{
    [Cmd("砂浆换算")]
    public class 砂浆换算 : HsBaseAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento ret;
            XmItem[] items;//存储调整项目
            using (SjHsForm frm = new SjHsForm(workspace))
            {
                IEnumerable<XmItem> allitems = null;
                if (workspace.Document.IsQdjj())
                {
                    //如果处于清单集成，只保留已组价的项目，未保存的项目不考虑
                    allitems = workspace.Selection.XmFilter.QdItems;
                }
                else
                {
                    allitems = workspace.Selection.XmFilter.DeItems;
                }

                // An existing array is reused as is, and any other sequence is copied into one, so
                // the form gets a fixed array.
                items = allitems is XmItem[] s ? s : allitems.ToArray();

                // With no items the dialog never opens, so DialogResult keeps its default None and
                // the next check returns null.
                if (allitems != null && items.Any())
                {
                    frm.Init(items);
                    frm.ShowDialog();
                }

                if (frm.DialogResult != DialogResult.OK) return null;
                // The refresh runs on every OK, even when no mementos follow and null is returned.
                Refresh(workspace);
                if (frm.Mementoes.Count <= 0) return null;

                ret = new ElementHistoryMementoGroup("换算调整", frm.Mementoes);
            }
            return ret;
        }
    }
}
