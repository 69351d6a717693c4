/*
 * Connects the conversion form's tree lists to XgFyItem rows, and keeps group names, band captions
 * and the group lists in step. OnGetNodeValue supplies HsValue or dispname for cells.
 * DoOnSetNodeValue handles name edits: it renames the row and its groups, then passes the group
 * list to Q1wTMVmhOV6 and the tlRations tree to JY9TMMmRALE. A focus change in tlRations repeats
 * that handoff for the row focused in tlRationGroups. RefreshQd matches each selected item's
 * custMemo against the groups from Ma5TUsNRIlc and attaches the matches to the rows.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {
        #region Function
        void OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn col = (TreeListColumn)e.Column;
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;
            if (col == null) return;
            if (string.IsNullOrEmpty(col.FieldName)) return;
            XgFyItem row = e.NodeTagAs<XgFyItem>();
            if (row == null) return;
            string fn = col.FieldName;
            // Only the two column names below produce a value; any other field name leaves the
            // cell unset.
            if (fn == "HS_Value")
            {
                e.SetCellValue(row.HsValue);
                return;
            }
            if (fn == "hsName")
            {
                e.SetCellValue(row.dispname);
                // Tag is typed object, so this finds the band tied to this exact row instance by
                // reference and keeps its caption equal to the displayed name.
                var valueBand = tlRations.Bands.FirstOrDefault(p => p.Tag == row);
                if (valueBand != null)
                    valueBand.Caption = row.dispname;
            }
        }

        //设置换算组名称
        protected void DoOnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            TreeListColumn col = (TreeListColumn)e.Column;
            if (e.Node == null) return;
            if (col == null) return;
            // The value column is not written back here; only the name column is handled.
            if (col.FieldName == "HS_Value") return;
            XgFyItem row = e.NodeTagAs<XgFyItem>();
            if (row == null) return;
            var fn = col.FieldName;
            if (fn == "hsName")
            {
                row.dispname = Convert.ToString(e.Value);
                var hsGroupList = row.HsGroupList;
                var newHsGroup = new CgHsGroup();
                // Every group in the list is renamed to the typed text; a null list leaves only
                // dispname changed.
                if (hsGroupList != null)
                    hsGroupList.ForEach(p => p.HSGroupName = row.dispname);
                // The fresh, empty group is stored here, not one from the list, unlike the focus
                // handler.
                whbTU181aTZ = newHsGroup;
                Q1wTMVmhOV6(hsGroupList);
                JY9TMMmRALE(tlRations);
                var valueBand = this.tlRations.Bands.FirstOrDefault(p => p.Tag == row);
                if (valueBand != null)
                    valueBand.Caption = row.dispname;
            }
        }

        //excel导入
        private void jsxToolStripButtonItem_Click(object sender, EventArgs e)
        {
            this.tlRationGroups.ParseExcelAndWriteData();
        }

        /// <summary>
        /// Reads the focused row of tlRationGroups, not of tlRations, and expects its Tag to be an
        /// XgFyItem.
        /// </summary>
        private void tlRations_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            List<CgHsGroup> hsGroupList = (tlRationGroups.FocusedNode.Tag as XgFyItem).HsGroupList;
            var newHsGroup = new CgHsGroup();
            if (hsGroupList != null)
                hsGroupList.ForEach(p => newHsGroup = p);
            whbTU181aTZ = newHsGroup;
            Q1wTMVmhOV6(hsGroupList);
            JY9TMMmRALE(tlRations);
        }

        void RefreshQd()
        {
            //获取显示的带换算定额
            List<CgHsGroup> allHsGroups = Ma5TUsNRIlc();
            // Codes of the rows currently in tlRationGroups; a group is only attached when its
            // Code is one of them.
            var rowList = new List<string>();
            foreach (TreeListNode node in tlRationGroups.Nodes)
            {
                // Every node's Tag is expected to be an XgFyItem with a non-null HsValue.
                rowList.Add((node.Tag as XgFyItem).HsValue.Code);
            }
            foreach (XmItem item in selectedDeItems)
            {
                if (!string.IsNullOrEmpty(item.custMemo))
                {
                    List<CgHsGroup> hsList = new List<CgHsGroup>();
                    string[] fitlerArray = item.custMemo.Split(new string[] { HSGroup.Seperator });
                    foreach (var filter in fitlerArray)
                    {
                        foreach (CgHsGroup model in allHsGroups)
                        {
                            // The piece is split again: part 0 must equal the group's Code and
                            // part 1 its HSHead, and pieces with fewer than two parts are skipped.
                            string[] hsHead = filter.Split(new string[] { HSGroup.Seperator });
                            if (hsHead.Length < 2)
                                continue;
                            if (model.HSHead != hsHead[1])
                                continue;
                            if (model.Code != hsHead[0])
                                continue;
                            if (!rowList.Contains(model.Code))
                                continue;
                            hsList.Add(model);
                            // A matched group is added to every row, not only the one with the
                            // same code. Rows with a null list are skipped, and Contains stops the
                            // same group being added twice.
                            tlRationGroups.Nodes.Cast<TreeListNode>().ForEach(p =>
                            {
                                var row = p.Tag as XgFyItem;
                                if (row != null && row.HsGroupList != null && !row.HsGroupList.Contains(model))
                                    row.HsGroupList.Add(model);
                            });
                        }
                    }
                }
            }
            // Reloads the tree so the enlarged group lists show.
            tlRationGroups.RefreshDataSource();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
