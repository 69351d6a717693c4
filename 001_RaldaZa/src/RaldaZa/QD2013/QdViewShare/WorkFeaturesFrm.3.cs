/*
 * Loads a list of name/content pairs from a database record keyed 11, shows it sorted by name in a
 * tree list, and saves the edited list back to the same record as JSON. UpdateGclDetailList uses
 * that list to fill a workbook file in the working directory. It looks up each Get(" cell of the
 * first six sheets by name, writes the matching contents and names into a neighbouring cell, and
 * rewrites the file. WorkFeatures is the state these paths share, so treeListRefresh has to fill
 * it before saving or updating the workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using RaldaZa.Utility;
using System.Data;
using NPOI.HSSF.UserModel;
using TreeNode = DevExpress.XtraTreeList.Nodes.TreeListNode;

namespace RaldaZa.QD2013.QdViewShare
{
    public partial class WorkFeaturesFrm : BaseGclExpansionView
    {
        public WorkFeaturesFrm()
        {
            // The designer controls must exist before InitView binds data to tlGcl.
            InitializeComponent();
            InitView();
        }

        private void InitView()
        {
            treeListRefresh();
            this.UpdateTitle();
            XdCommonMethod.SetEditModel(this, XdCommonMethod.EditModelType.OperateModel);
        }

        private void tlGcl_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
        }

        #region 变化样式规则

        /// <summary>
        /// 字体格式设置
        /// </summary>
        public override void SetFontAppearanceStyle()
        {
            // Visible columns other than StartLine and EndLine get their appearance flags switched
            // on. Settings returned by DataChange for the column's field name are then applied.
            for (int i = 0; i < tlGcl.Columns.Count; i++)
            {
                DevExpress.XtraTreeList.Columns.TreeListColumn column = tlGcl.Columns[i];
                if ((column.Visible) && (column.FieldName != "StartLine") && (column.FieldName != "EndLine"))
                {
                    column.AppearanceCell.Options.UseTextOptions = true;
                    column.AppearanceCell.Options.UseForeColor = true;
                    column.AppearanceCell.Options.UseFont = true;
                    column.AppearanceCell.Options.UseBackColor = true;
                    var cell = DataChange(column.FieldName);
                    if (cell != null)
                    {
                        // A null or blank value leaves the column's current colour or font
                        // unchanged. Non-blank values are parsed as HTML colour text, such as
                        // "#FF0000" or "Red".
                        if (!string.IsNullOrWhiteSpace(cell.ForeColor))
                        {
                            column.AppearanceCell.ForeColor = System.Drawing.ColorTranslator.FromHtml(cell.ForeColor);
                        }
                        if (!string.IsNullOrWhiteSpace(cell.BackColor))
                        {
                            column.AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(cell.BackColor);
                        }
                        if (!string.IsNullOrWhiteSpace(cell.Font))
                        {
                            column.AppearanceCell.Font =StringToFont(cell.Font);
                        }
                    }
                }

            }
        }
        #endregion


        #region 组件事件
        private void btnShowWorkContentDlg_Click(object sender, EventArgs e)
        {
        }

        private void btnWorkContent_Click(object sender, EventArgs e)
        {
        }
        #endregion

        public List<WorkFeature> WorkFeatures { get; set; }
        #region tlArea 一些事件
        private void tlGcl_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Refreshing makes the tree redraw from the bound objects after an edit.
            tlGcl.RefreshDataSource();
        }

        private void treeListRefresh()
        {
            try
            {
                // The returned table is turned into JSON and read back to get typed WorkFeature
                // objects.
                var dt = OAssistantDBase.Return_WorkContent1(11);
                var data = dt.ToJsonString();
                WorkFeatures = data.FromJsonString<List<WorkFeature>>();
                // Sorting produces a new list but holds the same objects, so edits in the tree
                // change the items in WorkFeatures that the save serialises.
                tlGcl.DataSource = WorkFeatures.OrderBy(p => p.Name).ToList();
            }
            catch (Exception ex)
            {
                // On failure only a message is shown, and WorkFeatures keeps whatever value it had
                // before.
                MessageBox.Show(ex.Message);
            }
        }



        #endregion

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If nothing was loaded, nothing is written.
            if (WorkFeatures == null)
            {
                return;
            }
            var data = WorkFeatures.ConvertJsonString();
            OAssistantDBase.Update_WorkContent1(11, data);
        }

        //预算表的明细描述
        public void UpdateGclDetailList()
        {
            using (System.IO.FileStream file = new System.IO.FileStream(System.Environment.CurrentDirectory + "\\正常默认模式.qd2013hx", System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                HSSFWorkbook book = new HSSFWorkbook(file);
                // The workbook is already in memory, so the read handle can close before the same
                // path is reopened for writing.
                file.Close();
                for (int ii = 0; ii < 6; ii++)
                {
                    ExcelOperator exc = new ExcelOperator(book.GetSheetAt(ii));
                    ExpressionManager eg = new ExpressionManager();
                    List<List<string>> dt = exc.SheetToList();
                    Dictionary<int, List<WorkFeature>> dicWorkFatures = new Dictionary<int, List<WorkFeature>>();
                    for (int i = 0; i < dt.Count; i++)
                    {
                        List<string> dts = dt[i];
                        for (int j = 0; j < dts.Count; j++)
                        {
                            // The length check keeps Substring(0, 5) within range.
                            if (dts[j].Length > 5)
                            {
                                if (dts[j].Substring(0, 5) == "Get(\"")
                                {
                                    // Only the first value that GetValues extracts is used as the
                                    // lookup name, and cells whose name matches no loaded item are
                                    // skipped.
                                    string name = eg.GetValues(dts[j])[0];
                                    WorkFeature workFeature = this.WorkFeatures.FirstOrDefault(p => p.Name == name);
                                    if (workFeature != null)
                                    {
                                        // Matches are grouped by column index across all rows. For
                                        // example, Get("A") in column 2 of row 0 and Get("B") in
                                        // column 2 of row 3 give key 2 the list [A, B].
                                        if (!dicWorkFatures.ContainsKey(j))
                                        {
                                            dicWorkFatures.Add(j, new List<WorkFeature>());
                                        }
                                        List<WorkFeature> workFeatures = dicWorkFatures[j];
                                        workFeatures.Add(workFeature);
                                    }
                                }
                            }
                        }
                    }

                    // For each column, the contents are joined with line breaks and no leading
                    // break. Two items give "c1" + newline + "c2".
                    foreach (var item in dicWorkFatures)
                    {
                        StringBuilder sbq = new StringBuilder();
                        for (int j = 0; j < item.Value.Count; j++)
                        {
                            WorkFeature ss = item.Value[j];
                            if (j == 0)
                            {
                                sbq.Append(ss.Content);
                            }
                            else
                            {
                                sbq.AppendLine();
                                sbq.Append(ss.Content);
                            }
                        }
                        // The target is the cell at index key + 1 of exc.ctn, one past the column
                        // where the Get cells were found.
                        var cel = exc.ctn.getCell((uint)(item.Key + 1));
                        cel.SetCellValue(sbq.ToString());
                    }
                    // The names for each key are joined the same way and written to the same key +
                    // 1 cell, with text wrapping turned off.
                    foreach (var item in dicWorkFatures)
                    {
                        StringBuilder sbq = new StringBuilder();
                        for (int j = 0; j < item.Value.Count; j++)
                        {
                            WorkFeature ss = item.Value[j];
                            if (j == 0)
                            {
                                sbq.Append(ss.Name);
                            }
                            else
                            {
                                sbq.AppendLine();
                                sbq.Append( ss.Name);
                            }
                        }
                        var cel = exc.ctn.getCell((uint)(item.Key + 1));
                        cel.CellStyle.WrapText = false;
                        cel.SetCellValue(sbq.ToString());
                    }
                    // EndAll runs once per sheet, after that sheet's cells have been written.
                    exc.EndAll();
                }
                // FileMode.Create truncates the file, and the whole in-memory workbook is written
                // back to it.
                using (System.IO.FileStream file111 = new System.IO.FileStream(System.Environment.CurrentDirectory + "\\正常默认模式.qd2013hx", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    book.Write(file111);
                }
            }
        }
    }

    /// <summary>
    /// A name/content pair that is bound to the tree, stored as JSON and matched by Name in the
    /// workbook.
    /// </summary>
    public class WorkFeature
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }
}
