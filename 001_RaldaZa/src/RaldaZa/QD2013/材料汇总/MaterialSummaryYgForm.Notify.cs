/*
 * Drives the interactive side of the labour material-summary tree. A refresh rebuilds the
 * workspace's item list from the selected tree nodes and records the focused item's code and name
 * in `focusedClBh` and `focusedClName`. That name may then be pushed to the active expansion view,
 * and view notifications either refresh the tree or set `forceRefreshRequested`. Tree events
 * colour cells by confirmation, price and audit status, and fill the adjustment-coefficient combo
 * for each row. A change handler on that combo reverts edits on labour rows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.帮助类;

using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 材料汇总-用工
    /// </summary>
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, IMaterialSummaryView
    {
        /// <summary>
        /// Rebuilds the workspace list from the selected nodes, skipping nodes whose Tag is not a
        /// ClHzItem. The existing list is cleared in place, so any other holder of that same list
        /// object sees the new contents.
        /// </summary>
        void btnRefreshHz_Click(object sender, EventArgs e)
        {
            //刷新清单
            var clhzList = (this as IDocumentWorkspace).ClhzList;
            if (clhzList != null)
                clhzList.Clear();

            foreach (var u in treeListClHz.GetSelectedNodes(false, false, false))
            {
                var clhzItem = u.Tag as ClHzItem;
                if (clhzItem == null) continue;

                // If the focused node is not among the selected ones, the previous focused code
                // and name are kept.
                if (u.Focused)
                {
                    this.focusedClBh = clhzItem.原始工料机代码;
                    this.focusedClName = clhzItem.工料机名称;
                }

                // The list is created lazily here because the clear above only runs when it
                // already exists.
                if ((this as IDocumentWorkspace).ClhzList == null)
                    (this as IDocumentWorkspace).ClhzList = new List<ClHzItem>();
                (this as IDocumentWorkspace).ClhzList.Add(clhzItem);
            }

            // The expansion view is refreshed only under this one software name, and it receives
            // the focused name, which may be stale.
            if (string.Equals(GlobalInfo.SoftName, "TEXT_1"))
                RefreshActiveExpansionView(focusedClName);
        }

        //显示汇总视图
        public void RefreshActiveExpansionView(object obj,  bool isOnlyRepaint = false)
        {
            //刷新材料汇总
            var activeView = ActiveExpansionView;
            // With no active view the call does nothing; the repaint flag is passed through
            // unchanged.
            if (activeView != null)
                activeView.Notify(obj, isOnlyRepaint);
        }

        public override void Notify(ViewNotifyState state)
        {

            // On uninit the tree is refreshed and the method returns, so the force-refresh check
            // below is skipped.
            if (state == ViewNotifyState.ViewUninit)
            {
                Dev.treeListRefreshFast(this.treeListClHz, true);
                return;
            }

            if (state == ViewNotifyState.ForceRefresh)
            {

                // Only records the request; nothing is reloaded inside this method, and all other
                // states are ignored.
                this.forceRefreshRequested = true;

            }
        }


        void treeListClHz_KeyDown(object sender, KeyEventArgs e)
        {
        }

        void jgTzXs_EditValueChanged(object sender, EventArgs e)
        {
            // Unhooked while handling so that resetting cb.EditValue below does not re-enter this
            // handler; it is hooked again at the end.
            repositoryItemComboBox2.EditValueChanged -= jgTzXs_EditValueChanged;

            ComboBoxEdit cb = (ComboBoxEdit)sender;
            if (cb.Text == "TEXT_2")
            {
                //用工 那列不能调整系数
                var cltreenod = treeListClHz.FocusedNode.Tag as ClHzItem;

                // For labour rows the combo is set back to the item's stored coefficient, and a
                // message naming the item is shown.
                if (cltreenod != null && cltreenod.工料机类型 == "用工")
                {
                    cb.EditValue = cltreenod.调整系数;
                    MessageBox.Show("TEXT_3" + cltreenod.工料机名称, "TEXT_4");
                }
            }

            repositoryItemComboBox2.EditValueChanged += jgTzXs_EditValueChanged;
        }

        /// <summary>
        /// Later assignments override earlier ones: audit-mode colours replace the blue or price
        /// colours, and the marker colour replaces any highlight background.
        /// </summary>
        void treeListClHz_GetCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null || e.Appearance == null)
                return;

            ClHzItem clhzItem = (e.Node as TreeListNode).DataAs<ClHzItem>();
            if (clhzItem == null)
                return;

            if (clhzItem.新增删除状态 == ShType.Delete)
            {
                e.Appearance.Font = new System.Drawing.Font(treeListClHz.Appearance.Row.Font, FontStyle.Strikeout);
            }

            // A zero 转方确认 marks an unconfirmed row, so the whole row is drawn blue.
            if (clhzItem.转方确认 == 0)
            {
                e.Appearance.ForeColor = Color.Blue;

                if (e.Column != null && e.Column.FieldName.Equals("一级市场价差异") && clhzItem.参考价格 != null)
                {
                    double refPrice = Convert.ToDouble(clhzItem.参考价格);
                    // Example: with a reference price of 100 the threshold is 85. A unit price of
                    // 80 is shown bold, 120 is shown red, and 90 keeps the default style.
                    if (refPrice * 0.85 >= clhzItem.转方确认单价)
                    {
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
                    }
                    else if (refPrice < clhzItem.转方确认单价)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                if (e.Column != null)
                {
                    if (e.Column.FieldName.Equals("一级市场信息价"))
                    {
                        // Highlights cells where an info-price source exists, the info price is
                        // positive and the confirmed price equals it. The yb tax mode checks the
                        // info-price column, and jy checks the adjusted-price column.
                        if (GlobalInfo.GcPayTaxMode == GcPayTaxMode.yb && !string.IsNullOrEmpty(clhzItem.信息价来源) && clhzItem.一级市场信息价 > 0
                            && Math.Abs(clhzItem.转方确认单价 - clhzItem.一级市场信息价) < double.Epsilon)
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                        }
                    }

                    if (e.Column.FieldName.Equals("调整价格"))
                    {
                        if (GlobalInfo.GcPayTaxMode == GcPayTaxMode.jy && !string.IsNullOrEmpty(clhzItem.信息价来源) && clhzItem.一级市场信息价 > 0
                            && Math.Abs(clhzItem.转方确认单价 - clhzItem.一级市场信息价) < double.Epsilon)
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 230, 153);
                        }
                    }
                    else if (e.Column.FieldName.Equals("一级市场价差异") && clhzItem.参考价格 != null)
                    {
                        double refPrice = Convert.ToDouble(clhzItem.参考价格);
                        // In confirmed rows the low-price case turns blue instead of bold.
                        if (refPrice * 0.85 >= clhzItem.转方确认单价)
                        {
                            e.Appearance.ForeColor = Color.Blue;
                        }
                        else if (refPrice < clhzItem.转方确认单价)
                        {
                            e.Appearance.ForeColor = Color.Red;
                        }
                    }
                }

                // Audit mode colours rows by their add, delete or change state, and only confirmed
                // rows reach this branch.
                if (GlobalInfo.IsShMode)
                {
                    switch (clhzItem.新增删除状态)
                    {
                        case ShType.Add:
                            e.Appearance.ForeColor = Color.Green;
                            break;
                        case ShType.Delete:
                            e.Appearance.ForeColor = Color.Gray;
                            break;
                        case ShType.Change:
                            e.Appearance.ForeColor = Color.Purple;
                            break;
                    }
                }
            }

            // Only leaf nodes are coloured; the stored value is read as a packed ARGB integer, so
            // its top byte sets the alpha.
            if (!e.Node.HasChildren && clhzItem.标记颜色 != 0)
            {
                e.Appearance.BackColor = Color.FromArgb(clhzItem.标记颜色);
            }
        }

        void tsmiExpandAll_Click(object sender, EventArgs e)
        {
            treeListClHz.ExpandAll();
        }

        /// <summary>
        /// Any exception from Convert.ChangeType yields false, and the result is left as the
        /// default of T.
        /// </summary>
        bool TryConvert<T>(object value, out T result)
        {
            result = default(T);
            try
            {
                result = (T)Convert.ChangeType(value, typeof(T));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void tsmiExpandAllBestFit_Click(object sender, EventArgs e)
        {
            // Expanding first lets the best-fit pass measure the child rows as well.
            treeListClHz.ExpandAll();
            treeListClHz.BestFitColumns();
        }

        void treeListClHz_QueryCellOptionsValue(object sender, QueryCellOptionsValueEventArgs e)
        {
            if (e.Node == null || e.Column == null || e.Column.ColumnEdit == null)
                return;

            var cltreenod = (e.Node as TreeListNode).DataAs<ClHzItem>();
            if (cltreenod == null)
                return;

            // One repository combo is shared by every row, so its items are cleared and refilled
            // for each queried cell. The list depends on the row's trimmed code, its type and the
            // current tax mode.
            if (e.Column.FieldName.Equals("调整系数") && e.Column.ColumnEdit is RepositoryItemComboBox)
            {
                RepositoryItemComboBox cb = e.Column.ColumnEdit as RepositoryItemComboBox;
                if (cb != null)
                {
                    cb.Items.Clear();
                    cb.Items.AddRange(RaldaZa.QD2013.Model.帮助类.消耗量价格调整系数帮助者.GetJgTzXsList(cltreenod.原始工料机代码.Trim(), cltreenod.工料机类型, GlobalInfo.GcPayTaxMode));
                }
            }
        }
    }
}
