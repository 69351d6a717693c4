using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        public void ApplyXmValue(List<XmItemModel> xms)
        {
            foreach (var xm in xms)
            {
                {
                    // Each value is written into the worksheet cell addressed by the item's BH and
                    // YBH fields.
                    workSheet01.Cells[xm.XmItem.BH, xm.XmItem.YBH].Value = xm.SbValue;

                }
            }

            // The success message appears even when the list is empty.
            MessageBox.Show("提取工程量成功，请检查后再保存！");
        }
        private void jc_Simplebutton_Click(object sender, EventArgs e)
        {
            string lj = xg_TextEdit_BDLJ.Text;
            int first_row = Convert.ToInt32(kssjh_SpinEdit.Text);
            int bh_col = Convert.ToInt32(this.barhColIndex_SpinEdit.Text);
            int xmmc_col = Convert.ToInt32(this.MingCheng_SpinEdit.Text);
            int dw_col = Convert.ToInt32(this.Danwei_SpinEdit.Text);
            int sl_col = Convert.ToInt32(this.ShuLiang_SpinEdit.Text);
            if (xm_gccl.X文件类型 == EnumFileType.Excel)
            {
                ExcelHelper excelNPOI = new ExcelHelper(lj);
                System.Data.DataSet dataSet = excelNPOI.ToDataSet();
                DataTable dt = dataSet.Tables[0];
                int rowIndex = 0;

                var xms = new List<XmItemModel>();
                var snanmeApps = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    rowIndex++;
                    // rowIndex counts DataTable rows starting from 1, so rows before first_row are
                    // skipped.
                    if (rowIndex < first_row)
                    {
                        continue;
                    }

                    // Rows with a blank code cell are skipped. Column settings are 1-based, so 1
                    // is subtracted to get the DataTable index.
                    if (!string.IsNullOrWhiteSpace(dr[bh_col - 1].ToStr()))
                    {
                        var bh = dr[bh_col - 1].ToStr();
                        var mc = dr[xmmc_col - 1].ToStr();
                        var dw = dr[dw_col - 1].ToStr();
                        var sb = dr[sl_col - 1].ToDouble();
                        // A row is imported only when it has a code, a name and a positive
                        // quantity. A quantity that cannot be parsed and becomes 0 or less is
                        // dropped without any message.
                        if (bh.IsNotBlank() && mc.IsNotBlank() && sb > 0)
                        {
                            // Matching uses unit and name, not the code, so the first item with
                            // the same name and unit wins when there are duplicates.
                            var x = xm_gcl.XmItems.Find(u => u.DW == dw && u.MC == mc);
                            if (x == null)
                            {
                                // Rows that do not match are gathered and reported together; the
                                // matched rows are still applied afterward.
                                snanmeApps.Add(bh + "：" + mc + "(" + dw + ")");
                                continue;
                            }
                            xms.Add(new XmItemModel { XmItem = x, SbValue = sb });
                        }
                    }
                }
                if (snanmeApps.Any())
                {
                    MessageBox.Show("下列工程数据在当前工程中找不到：\r\n" + string.Join("\r\n", snanmeApps));
                }
                ApplyXmValue(xms);
            }


        }

        private void XMName_ComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (xm_gccl.Items.Count == 0)
            {
                MessageBox.Show("当前工程量清单不存在分部分项！");
                return;
            }
            if (XMName_ComboBoxEdit.SelectedItem != null)
            {
                if (((TreeListNode)(XMName_ComboBoxEdit.SelectedItem)).Tag.GetType() == typeof(XmGclDwItem))
                {

                    if (xm_gccl.Items.Count > 0)
                    {
                        xm_gclData = xm_gcl.XmData;
                        XMGC_gridControl.DataSource = xm_gclData;

                    }
                    project_TreeList_ser.Visible = false;
                }
                if (((TreeListNode)(XMName_ComboBoxEdit.SelectedItem)).Tag.GetType() == typeof(RaldaZa.QD2013.Model.XmItem))
                {

                    if (xm_gccl.Items.Count > 0)
                    {
                        xm_gclData = xm_gcl.XmItems;
                        XMGC_gridControl.DataSource = xm_gclData;
                    }
                    project_TreeList_ser.Visible = false;
                }
            }
        }

        private void 项目工程量提取方式_SimpleButton_Click(object sender, EventArgs e)
        {
            if (xmInfo.Items.Count == 0)
            {
                MessageBox.Show("当前工程量清单不存在分部分项！");
                return;
            }
            if (xmInfo.YG == null)
            {
                MessageBox.Show("当前工程不存在进度信息，请重新整理进度！");
                return;
            }
            if (XMName_ComboBoxEdit.SelectedItem != null)
            {
                if (((TreeListNode)(XMName_ComboBoxEdit.SelectedItem)).Tag.GetType() == typeof(XmGclDwItem))
                {

                    if (xmInfo.Items.Count > 0)
                    {
                        return;
                    }
                }
                else if (((TreeListNode)(XMName_ComboBoxEdit.SelectedItem)).Tag.GetType() == typeof(RaldaZa.QD2013.Model.XmItem))
                {
                    if (xmInfo.Items.Count > 0)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Builds one undo group named "提取数量". For each item it records the item, its YG and every
        /// nested HLItems entry, so that a single undo restores all of them.
        /// </summary>
        MementoGroup GetMementoGroup(IEnumerable<XmItemModel> xms)
        {
            var monitor = new GenAndSetMementoMonitor();
            xms.ForEach(me =>
            {
                var xm = me.XmItem;
                monitor.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                if (xm.YG != null)
                {
                    monitor.Add(xm.YG.GenerateMemento(MementoKind.ChangedPropValue));
                }
                if (xm.HLItems != null)
                {
                    xm.HLItems.ForEachAll(hl =>
                    {
                        monitor.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                    });
                }
            });
            var history = new ElementHistoryMementoGroup("提取数量", monitor);

            return history;

        }

        /// <summary>
        /// Pairs a project item with the quantity to be written for it.
        /// </summary>
        public partial class XmItemModel
        {
#if SECOND_COPY
            public RaldaZa.QD2013.Model.XmItem XmItem { set; get; }
#endif
            public double SbValue { set; get; }
        }
        private void 提取工程量_SimpleButton_Click(object sender, EventArgs e)
        {
            var ss = ProjectCaches.ProjectSystem.ProjectData;
            if (ss == null)
            {
                MessageBox.Show(@"请先名轴一个项目！");
                return;
            }
            var xmCurrentPeriod = _work.SelectedElement as XmYgPeriod;
            if (xmCurrentPeriod == null)
            {
                MessageBox.Show(@"请先打开一个项目验工计价表！");
                return;
            }
            var xms = new List<XmItemModel>();
            if (type.SelectedIndex == 0)
            {
                int rowIndex = 0;
                for (var i = 0; i < xm_gclData.Count; i++)
                {
                    var xm = xm_gclData[i];

                    // Only rows that have a unit are taken; rows without one are treated as
                    // heading rows.
                    if (!string.IsNullOrWhiteSpace(xm.DW))
                    {
                        rowIndex++;
                        xms.Add(new XmItemModel { XmItem = xm, SbValue = xm.SL });
                    }
                }

                ApplyXmValue(xms);
            }
            else
            {
                var node = (TreeListNode)范围_treeList.Tag;
                if (node == null)
                {
                    MessageBox.Show(@"请选择项目进度！");
                    return;
                }

                var ss1 = node.GetValue("SBV");
                if (ss1 == null)
                {
                    MessageBox.Show(@"所有范围中不存在【" + node.GetValue("MC") + "】项目进度！");
                    return;
                }
                var sbValue = ss1.ToDouble();
                // A progress value must be positive and no greater than the bill quantity, which
                // keeps the percentage below within range.
                if (sbValue <= 0)
                {
                    MessageBox.Show(@"项目进度值必须大于0！");
                    return;
                }

                var xm = (Model.XmItem)node.Tag;
                if (sbValue > xm.SL)
                {
                    MessageBox.Show(@"项目进度值不能大于清单中的数量值！");
                    return;
                }

                // The period index is taken from the focused column caption after removing the
                // "本期-" prefix. A column with any other caption, or an index below 1 (index
                // periodNum - 1 is also read below), is refused with a message.
                var periodNum = 验工_gridView.FocusedColumn.Caption.Replace("本期-", "").ToInt();
                if (!验工_gridView.FocusedColumn.Caption.StartsWith("本期-") || periodNum < 1)
                {
                    MessageBox.Show(@"请选择本期列！");
                    return;
                }
                var mementos = new GenAndSetMementoMonitor();
                foreach (var item in xm_gclData)
                {
                    var de = item as Model.XmItem;
                    // Every row in the grid carries the previous period's cumulative text forward
                    // and takes the same period quantity. The cast assumes each row is an XmItem
                    // with YG set and at least periodNum + 1 periods.
                    de.YG.Periods[periodNum].Sd_Jss = de.YG.Periods[periodNum - 1].Sd_Jss;
                    de.YG.Periods[periodNum].Sd_Sl = sbValue;
                }
                xmCurrentPeriod.Sd_Jss = sbValue.ToString();
                xmCurrentPeriod.Sd_Sl = sbValue;
                // Percentage of the bill quantity. Because sbValue is checked to be above 0 and at
                // most SL, this stays within (0, 100] whenever SL is positive.
                xmCurrentPeriod.Sd_Bl = sbValue / xm.SL * 100;
                xmCurrentPeriod.IsSdSetValue = true;

                if (xm.XmItems.Count > 0)
                {
                    foreach (var de in xm.XmItems)
                    {
                        de.Calced = false;
                        var deCurrentPeriod = de.YG.Periods[periodNum];
                        // The memento is captured before the period values are overwritten, so the
                        // recorded state is the one from before the change.
                        mementos.Add(deCurrentPeriod.GenerateMemento(MementoKind.ChangedPropValue));
                        // Each sub-item receives the same share of its own quantity as the chosen
                        // item. For example, a chosen item with SL 200 and a progress value of 50
                        // gives Sd_Bl 25; a sub-item with SL 80 then gets Sd_Sl 20.
                        deCurrentPeriod.Sd_Sl = xmCurrentPeriod.Sd_Bl * de.SL / 100;
                        deCurrentPeriod.Sd_Jss = deCurrentPeriod.Sd_Sl.ToStr();
                        deCurrentPeriod.Sd_Bl = xmCurrentPeriod.Sd_Bl;
                        deCurrentPeriod.IsSdSetValue = true;

                        de.HLItems.ForEachElements(p =>
                        {
                            p.SetCalced(false, false);
                            if (periodNum > p.YG.Periods.Count - 1)
                            {
                                return;
                            }
                            p.YG.Periods[periodNum].YG_BL = xmCurrentPeriod.Sd_Bl;
                            p.YG.Periods[periodNum].YG_BL_DqSl = deCurrentPeriod.Sd_Sl;
                            p.YG.Periods[periodNum].YG_BL_Sl = de.SL;
                        }, true);
                    }
                }
                else
                {
                    // When the item has no sub-items, only leaf nodes that have their own SBV
                    // value receive a quantity. Each of them keeps its own value and takes the
                    // parent's percentage.
                    node.GetAllChildren().Where(u => u.GetValue("SBV") != null && u.HasChildren == false).ForEach(nm =>
                    {
                        var de = (Model.XmItem)nm.Tag;
                        var deCurrentPeriod = de.YG.Periods[periodNum];
                        deCurrentPeriod.Sd_Jss = de.YG.Periods[periodNum - 1].Sd_Jss;
                        deCurrentPeriod.Sd_Sl = nm.GetValue("SBV").ToDouble();
                        de.HLItems.ForEachElements(p =>
                        {
                            // Pricing entries with fewer periods than periodNum are skipped
                            // instead of being indexed out of range. The branch above has the same
                            // check.
                            if (periodNum > p.YG.Periods.Count - 1)
                            {
                                return;
                            }
                            p.YG.Periods[periodNum].YG_BL_Sl = de.SL;
                            p.YG.Periods[periodNum].YG_BL_DqSl = deCurrentPeriod.Sd_Sl;
                            p.YG.Periods[periodNum].YG_BL = xmCurrentPeriod.Sd_Bl;
                            p.SetCalced(false, false);
                        }, true);
                        // In this branch the memento is taken after the assignments, so it records
                        // the values that were just written.
                        mementos.Add(deCurrentPeriod.GenerateMemento(MementoKind.ChangedPropValue));
                    });
                }

            }

        }
    }
}
