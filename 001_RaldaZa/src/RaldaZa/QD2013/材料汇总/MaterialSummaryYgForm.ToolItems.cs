/*
 * Supports the material summary view's toolbar, table layout and the figures shown from a unit's
 * calculated results. Two helpers read a numeric field from the entries in the Dwgc's
 * Sd_CalcedInfos, chosen by a category tag: one adds it up over all entries and the other takes
 * one entry by position. Both round to two decimals. The column layout is picked from the selected
 * filter node's tag and, for three categories, from the active catalog's adjustment method, then
 * loaded for the current period. Font size and read-only state are pushed to every item on the
 * main toolbar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.材料汇总.Helper;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 材料汇总表
    /// </summary>
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, IMaterialSummaryView
    {
        /// <summary>
        /// 汇总所有计算结果中指定类别的数值
        /// </summary>
        private double getZongHeZj(Dwgc dwgc, string ColumnName, int jylx)
        {
            double iCalcedInfo = 0;
            // A null unit or a null result list gives 0.
            if (dwgc != null && dwgc.Sd_CalcedInfos != null)
            {
                foreach (var item in dwgc.Sd_CalcedInfos)
                {
                    // Each category tag maps to one field. An unknown tag adds nothing, so the
                    // total stays 0.
                    if (ColumnName == "Category1")
                    {
                        iCalcedInfo = iCalcedInfo + item.GetDouble("Field1");
                    }
                    else if (ColumnName == "Category2")
                    {
                        iCalcedInfo = iCalcedInfo + item.GetDouble("Field2");
                    }
                    else if (ColumnName == "Category3")
                    {
                        iCalcedInfo = iCalcedInfo + item.GetDouble("Field3");
                    }
                    else if (ColumnName == "Category4")
                    {
                        iCalcedInfo = iCalcedInfo + item.GetDouble("Field4");
                    }
                }
            }
            // Only the total is rounded, not each entry. AwayFromZero turns 0.125 into 0.13, where
            // the default banker's rounding would give 0.12.
            iCalcedInfo = Math.Round(iCalcedInfo, 2, MidpointRounding.AwayFromZero);
            return iCalcedInfo;
        }

        /// <summary>
        /// 取指定序号计算结果中指定类别的数值
        /// </summary>
        private double getCalcedInfoValue(Dwgc dwgc, string ColumnName, int index)
        {
            double iCalcedInfo = 0;
            // An index past the last entry returns 0. With 3 entries, index 3 fails 3 <= 2.
            if (dwgc != null && dwgc.Sd_CalcedInfos != null && index <= dwgc.Sd_CalcedInfos.Count - 1)
            {
                var item = dwgc.Sd_CalcedInfos[index];
                if (item != null)
                {
                    // Uses the same tag-to-field mapping as getZongHeZj, so the single value and
                    // the total agree on which field is read.
                    if (ColumnName == "Category1")
                    {
                        iCalcedInfo = item.GetDouble("Field1");
                    }
                    else if (ColumnName == "Category2")
                    {
                        iCalcedInfo = item.GetDouble("Field2");
                    }
                    else if (ColumnName == "Category3")
                    {
                        iCalcedInfo = item.GetDouble("Field3");
                    }
                    else if (ColumnName == "Category4")
                    {
                        iCalcedInfo = item.GetDouble("Field4");
                    }
                }
            }
            // Rounds like getZongHeZj, so a value shown per entry matches the precision of the
            // total.
            iCalcedInfo = Math.Round(iCalcedInfo, 2, MidpointRounding.AwayFromZero);
            return iCalcedInfo;
        }

        /// <summary>
        /// 按所选类别显示工具栏项
        /// </summary>
        private void ShowToolItems()
        {
            // With no selected node, the toolbar items keep whatever visibility they had.
            if (treeViewFilter.SelectedNode == null)
            {
                return;
            }
            string category = treeViewFilter.SelectedNode.Tag as string;
            // Only these four categories make the items visible. Other tags do not hide them;
            // hiding is left to HideToolItems.
            if (category == "Category1" || category == "Category2" || category == "Category3" || category == "Category4")
            {
                toolStripLabel1.Visible = true;
                toolStripLabel2.Visible = true;
                toolStripSeparator1.Visible = true;
            }
        }

        /// <summary>
        /// 隐藏工具栏项
        /// </summary>
        private void HideToolItems()
        {
            toolStripLabel1.Visible = false;
            toolStripLabel2.Visible = false;
            toolStripSeparator1.Visible = false;
        }

        /// <summary>
        /// 刷新表格列设置
        /// </summary>
        public void RefreshColumnsSetting()
        {
            // With no selected node the tag is null. The table name then stays empty and the
            // method returns before touching the columns.
            string category = treeViewFilter.SelectedNode?.Tag as string;
            string tableName = "";
            TcYgTzf tzf;

            if (category == "Category1")
            {
                // Expects the active catalog to be a Dwgc. Each of the three categories reads its
                // own adjustment method (RgTzf, JxTzf, ClTzf), but all three map the same four
                // values to the same layout names.
                tzf = (Workspace.ActiveCatalog as Dwgc).YG.RgTzf;
                if (tzf == TcYgTzf.tytZJXXJGCETZF)
                {
                    tableName = "MaterialSummaryTable_ZJXXJG";
                }
                else if (tzf == TcYgTzf.tytDQJYJQJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYJQJC";
                }
                else if (tzf == TcYgTzf.tytDQJYHTJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYHTJC";
                }
                else if (tzf == TcYgTzf.tytJGZSCETZF)
                {
                    // An adjustment method outside these four leaves the table name empty, so the
                    // current columns stay.
                    tableName = "MaterialSummaryTable";
                }
            }
            else if (category == "Category4")
            {
                tzf = (Workspace.ActiveCatalog as Dwgc).YG.JxTzf;
                if (tzf == TcYgTzf.tytZJXXJGCETZF)
                {
                    tableName = "MaterialSummaryTable_ZJXXJG";
                }
                else if (tzf == TcYgTzf.tytDQJYJQJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYJQJC";
                }
                else if (tzf == TcYgTzf.tytDQJYHTJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYHTJC";
                }
                else if (tzf == TcYgTzf.tytJGZSCETZF)
                {
                    tableName = "MaterialSummaryTable";
                }
            }
            else if (category == "Category2")
            {
                tzf = (Workspace.ActiveCatalog as Dwgc).YG.ClTzf;
                if (tzf == TcYgTzf.tytZJXXJGCETZF)
                {
                    tableName = "MaterialSummaryTable_ZJXXJG";
                }
                else if (tzf == TcYgTzf.tytDQJYJQJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYJQJC";
                }
                else if (tzf == TcYgTzf.tytDQJYHTJCETZF)
                {
                    tableName = "MaterialSummaryTable_DQJYHTJC";
                }
                else if (tzf == TcYgTzf.tytJGZSCETZF)
                {
                    tableName = "MaterialSummaryTable";
                }
            }
            else if (category == "Category5")
            {
                // Category5 and Category3 use their tag itself as the layout name, with no
                // adjustment method involved.
                tableName = "Category5";
            }
            else if (category == "Category3")
            {
                tableName = "Category3";
            }

            // The period is one more than CurPeriodNo, so a CurPeriodNo of 0 gives "1".
            string period = Convert.ToString(RaldaZa.QD2013.QDCommon.AppSetting.CurPeriodNo + 1);
            // Only a category's table replaces the columns: the filter nodes that Init adds carry
            // filter items, not category names, and then the columns set up with the view stay.
            if (tableName.Length == 0)
                return;
            // Columns are cleared only once a layout name is known, so a failed lookup never
            // leaves an empty grid.
            treeListClHz.ClearColumns();
            // Loads the period-specific layout first, then the general layout. For Category1 with
            // tytZJXXJGCETZF in the first period, this loads "MaterialSummaryTable_ZJXXJG_1" and
            // then "MaterialSummaryTable_ZJXXJG".
            treeListClHz.LoadColumns(tableName + "_" + period);
            treeListClHz.LoadColumns(tableName);
        }

        /// <summary>
        /// 记录当前菜单项并设置提示文本
        /// </summary>
        private void ClMenu_Opened(object sender, EventArgs e)
        {
            // A sender that is not a ToolStripItem sets openedMenuItem to null and leaves the
            // tooltip text unchanged.
            openedMenuItem = sender as ToolStripItem;
            if (openedMenuItem != null)
            {
                MenuToolTipText = openedMenuItem.Text;
            }
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        public override void SetFontSize(int size)
        {
            // 设置报表字体
            treeListClHz.Appearance.Row.Font = new Font(SystemFonts.MenuFont.FontFamily, size);
            // Header font is set separately because the row appearance does not cover column
            // headers.
            FontSizeSetting.SetColumnHeaderFont(treeListClHz, size);

            // 设置按钮字体
            toolStripMain.Font = new Font(SystemFonts.MenuFont.FontFamily, size);
            // Works on a snapshot list of the top-level items. Each one gets the new size through
            // SetItemFontSize, and an empty toolbar is skipped.
            IList<ToolStripItem> items = toolStripMain.Items.Cast<ToolStripItem>().ToList();
            if (items.Any())
            {
                items.ToList().ForEach(item => SetItemFontSize(item, size));
            }
        }

        /// <summary>
        /// 列设置
        /// </summary>
        private void btnColumnsSetting_Click(object sender, EventArgs e)
        {
            // Opens the designer on the grid's current LayoutName, which RefreshColumnsSetting
            // sets when it loads a layout.
            RaldaZa.UIControl.CxTreeListUtils.ShowLayoutDesigner(treeListClHz, treeListClHz.LayoutName);
        }

        /// <summary>
        /// 设置编辑状态
        /// </summary>
        public override void SetEditState(bool readOnly)
        {
            // Every item on toolStripMain is toggled together. Read-only mode leaves no toolbar
            // action enabled, while items on other strips or menus are not touched.
            if (readOnly)
            {
                foreach (ToolStripItem item in toolStripMain.Items)
                {
                    item.Enabled = false;
                }
            }
            else
            {
                foreach (ToolStripItem item in toolStripMain.Items)
                {
                    item.Enabled = true;
                }
            }
        }
    }
}
