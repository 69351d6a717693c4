/*
 * Backs a tree-list grid form: it edits item expressions through a popup, shows or hides period
 * bands, picks cell editors, moves focus on Enter, colours rows and fills a combo box. In
 * ExitWithCheck, the popup's text is written to the focused node's FyItem. The item's calculated
 * state is then reset and the active catalog is recalculated before the grid repaints. Bands are
 * matched by caption: AddYgColunm builds its captions from the period count, and the Show methods
 * test captions against an eight-digit pattern. Cell editors are swapped per column in
 * CustomNodeCellEdit, and LoadDwList fills the combo box from DwConfigHelper.DwList.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon.Configs;
using RaldaZa.Framework.Extension;

namespace 暂列金额明细表
{
    public partial class 暂列金额明细表窗体 : RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, RaldaZa.QD2013.QdViewShare.Common.ISysVarPopup, IBaseFeeFormExpansion
    {
        public void ExitWithCheck()
        {
            try
            {
                // Without a popup there is nothing to read, so the item is left unchanged.
                if (MyPop1 == null) return;
                string value;
                value = (string)MyPop1.GetValue();
                RaldaZa.QD2013.Model.FyItem iTem;
                // The focused node is dereferenced directly. Any exception in this block is
                // rethrown as a new Exception that carries only the original message.
                iTem = OperatingTreeList.FocusedNode.Tag as RaldaZa.QD2013.Model.FyItem;
                if (iTem == null) return;
                // An empty or null value is not written, but the editor is still closed and the
                // totals are still recalculated.
                if (!string.IsNullOrEmpty(value))
                {
                    iTem.Expression = value;
                }
                OperatingTreeList.CloseEditor();

                // The calculated state is reset first so that CalcActiveCatalog(false) recomputes
                // totals that include the new expression.
                iTem.SetCalced(false, true);
                CalcActiveCatalog(false);
                OperatingTreeList.Refresh();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public DevExpress.XtraEditors.PopupContainerControl GetPopControl()
        {
            // Exposes the form's popup container to callers of the popup interface.
            return this.PopControl;
        }

        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // With false, the data is reloaded through RefreshData; with true, the grid is only
            // repainted.
            if (!isOnlyRepaint)
            {
                RefreshData();
            }
            else
            {
                tlZljDetail.Refresh();
            }
        }

		/// <summary>
		/// 扩展列处理
		/// </summary>
		/// <param name="visiable"></param>
		public override void AddYgColunm(bool visiable = false)
        {
            // The period count names the band and its columns. For example, 3 periods give
            // "YgPeriod3Band", the columns "YgPeriod3Amount" and "YgPeriod3Quantity", and the
            // column tag "YgPeriod3BandCol".
            int count = Workspace.Document.Periosds.Count();
            TreeListBand pBand = new TreeListBand();
            pBand.Caption = "YgPeriod" + count + "Band";
            pBand.Name = pBand.Caption;
            pBand.Visible = visiable;
            pBand.AppearanceHeader.Options.UseTextOptions = true;
            pBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // If a band with this caption already exists, nothing is added, so repeated calls for
            // the same count make no duplicate.
            if (tlZljDetail.Bands.FirstOrDefault(z => z.Caption == pBand.Caption) != null) return;

            int index = 0;
            if (tlZljDetail.Bands.Count != 0)
            {
                // With 5 bands, index is 3, so the new band goes in ahead of the last two.
                index = tlZljDetail.Bands.Count - 2;
            }
            tlZljDetail.Bands.Insert(index, pBand);
            tlZljDetail.AddColumn(pBand, "YgPeriod" + count + "Amount", "", "Amount", false, "N2", -1, true, 130).Tag = pBand.Name + "Col";
            tlZljDetail.AddColumn(pBand, "YgPeriod" + count + "Quantity", "", "Quantity", false, "N2", -1, true, 130).Tag = pBand.Name + "Col";
        }
		/// <summary>
		/// 展示本期范围内内的列
		/// </summary>
		public override void ShowCurrentYgColunm()
        {
            // Adding one to the current period index gives the number that is compared with the
            // caption's eight-digit group; an index of 0 matches a group that reads as 1.
            int idx = Workspace.Document.CurrentPeriosdIdx + 1; 
            foreach (TreeListBand _col in tlZljDetail.Bands)
            {
                Regex regex = new Regex(@"(\d{8})期(\d+)次验收");
                // Bands whose caption does not match the pattern keep their current visibility.
                if (regex.Match(_col.Caption).Success)
                {
                    // Group 1 is read as an integer, so its leading zeros do not matter when it is
                    // compared with idx.
                    if (regex.Match(_col.Caption).Groups[1].Value.ToStr().ToInt() == idx)
                    {
                        _col.Visible = true;
                    }
                    else
                    {
                        _col.Visible = false;
                    }
                }
            }
        } 

		/// <summary>
		/// 按编号数组进行显示
		/// </summary>
		public override void ShowSelectedYgColunm(List<int> list)
        {
			// A null list leaves every band as it is.
			if (list == null) return;
			int idx = Workspace.Document.CurrentPeriosdIdx + 1;
            foreach (TreeListBand _col in tlZljDetail.Bands)
            {
                Regex regex = new Regex(@"(\d{8})期(\d+)次验收");
                if (regex.Match(_col.Caption).Success)
                {
                    // A band is shown if its eight-digit group, read as an integer, is in the
                    // list, or if it equals the current period index.
                    if (list.Contains(regex.Match(_col.Caption).Groups[1].Value.ToStr().ToInt()) || regex.Match(_col.Caption).Groups[1].Value.ToStr().ToInt() == idx)
                    {
                        _col.Visible = true;
                    }
                    else
                    {
                        _col.Visible = false;
                    }
                }
            }
        }
		/// <summary>
		/// 刷新树
		/// </summary>
        public void ReFrRefreshTreeList()
        {
            if (this.Workspace != null && Workspace.ActiveCatalog != null)
            {
                // The catalog tree is refreshed, then the grid is only repainted, not rebound.
                this.Workspace.RefreshActiveExpansionView(true);
            }
			// The repaint happens even when there is no workspace or active catalog.
			RefreshView(true);
		}

        private void tlZljDetail_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {   
			// The two checks are independent. Every node in this column gets the popup editor,
			// while the other column gets the combo box only on FyItem nodes; all other cells keep
			// their default editor.
			if (e.Column.FieldName == "CSFieldNum")
			{
				e.RepositoryItem = popupContainerEdit;
			}
			if (e.Column.FieldName == "OuutLimitRatio" && e.Node.Tag is RaldaZa.QD2013.Model.FyItem)
			{
				e.RepositoryItem = comboBoxEdit;
			}
        }

        private void OperatingTreeList_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 键盘事件处理
        /// </summary>
        private void OperatingTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled, and the guards below make sure a focused node and column
            // exist before focus moves.
            if (e.KeyCode != Keys.Enter) return;
            if (OperatingTreeList.FocusedNode == null) return;
            if (OperatingTreeList.FocusedColumn == null) return;
            if (OperatingTreeList.Columns.Count <= 0) return;
            MoveToNextColumn(OperatingTreeList);
        }

        private void MoveToNextColumn(cxTreeList treeList)
        {
            // The pending edit is committed before focus leaves the column, so the typed value is
            // kept.
            treeList.PostEditor();
            // Focus wraps around: with 4 visible columns, index 3 goes back to 0, while index 1
            // moves to 2.
            if (treeList.FocusedColumn.VisibleIndex >= treeList.VisibleColumns.Count - 1)
            {
                treeList.FocusedColumn = treeList.VisibleColumns[0];
            }
            else
            {
                treeList.FocusedColumn = treeList.VisibleColumns[OperatingTreeList.FocusedColumn.VisibleIndex + 1];
            }
            if (treeList.FocusedColumn == null) return;
            // The editor is opened on the new column so typing can carry on without a click.
            treeList.ShowEditor();
        }

        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {

            // Nodes that are not FyItem, and types other than the three below, keep the default
            // cell appearance.
            var item = e.Node.Tag as RaldaZa.QD2013.Model.FyItem;
            if (item == null) return;
            var state = item.Type;
            switch (state)
            {
                case ShType.Delete:
                {
                    e.Appearance.BackColor = Color.Red;
                    break;
                }
                case ShType.Add:
                {
                    e.Appearance.BackColor = Color.Yellow;
                    break;
                }
                case ShType.Change:
                {
                    e.Appearance.BackColor = Color.GreenYellow;
                    break;
                }
            }
        }

        private void PopupContainerEdit_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // When the popup closes, the grid's active editor is closed too, which ends the edit
            // of that cell.
            tlZljDetail.CloseEditor();
        }
        private void LoadDwList()
        {            
            /*先清空目标表*/
            List<string> dwList = DwConfigHelper.DwList;
            // The items are cleared first so that repeated loads do not duplicate entries; the
            // order of DwList is kept.
            comboBoxEdit.Items.Clear();
            foreach (string item in dwList)
            {
				comboBoxEdit.Items.Add(item);

			}
		}
    }
}
