/*
 * Drives the material summary tree list (treeListClHz): it refreshes the data model and the 调差
 * summary, adds and removes bands and columns at run time, and forwards toolbar and focus events.
 * Bands and columns created through AddBand and AddColumn are recorded in _conditionBands and
 * _conditionColumns, so that ClearBands and ClearColumns can later remove exactly those and
 * nothing else. Most refresh paths call RefreshColumnsSetting first and 显示调差汇总数据 last, so the
 * summary is redrawn after the columns and data have changed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using RaldaZa.QD2013.材料汇总.Helper;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryYgForm :
        BaseDocumentExpansionView,
        IElementSelector,
        IMaterialSummaryView
    {
        /// <summary>
        /// The current data model is refreshed only when FormHelper exists, but 显示调差汇总数据 runs in
        /// either case.
        /// </summary>
        public void CalcedAndRefresh()
        {
            if (FormHelper != null)
            {
                FormHelper.GetCurrentYgDataModel().Refresh(false);
            }
            显示调差汇总数据();
        }

        public void SetComboBoxItem(int index)
        {
            if (this.tcfComboBox == null)
            {
                return;
            }
            // The handler is detached while SelectedIndex is set in code, so selecting an item
            // here does not run toolStripComboBox_SelectedIndexChanged as a user choice would; it
            // is attached again right after.
            this.tcfComboBox.SelectedIndexChanged -= toolStripComboBox_SelectedIndexChanged;
            this.tcfComboBox.SelectedIndex = index;
            this.tcfComboBox.SelectedIndexChanged += toolStripComboBox_SelectedIndexChanged;
        }

        void btn隐藏列_ItemClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each step tolerates null: nothing runs unless the clicked item's Tag is an ICommand
            // whose CanExecute(null) returns true.
            var item = (e == null) ? null : e.ClickedItem;
            var cmd = ((item == null) ? null : item.Tag) as ICommand;
            if (cmd != null && cmd.CanExecute(null))
                cmd.Execute(null);
        }

        #region Interface

        public void RefreshTable()
        {
            treeListClHz.RefeshData();
        }
        #endregion

        private void treeListClHz_AfterFocusNodeId(object sender, TreeViewEventArgs e)
        {
            // The current expansion view is notified before the filter text and the columns
            // change.
            var fm = this.ViewForm.GetCurrentExpansionView();
            if (fm != null)
            {
                fm.TrigValueChanged();
            }

            // The focused node's key value, or null when no node is focused, becomes the
            // filter text used when the columns and adjustment summary are refreshed below.
            var focusedNode = this.treeListClHz.FocusedNode;
            this.SelectedFilterText = (focusedNode == null) ? null : (string)focusedNode.GetValue(this.treeListClHz.KeyFieldName);

            this.RefreshColumnsSetting();

            显示调差汇总数据();
        }

        public void RefreshData2()
        {
            this.Refresh();
        }

        /// <summary>
        /// Column settings are refreshed even when there is no data model; ShowYgXm is skipped in
        /// that case.
        /// </summary>
        public override void AddYgColunm(bool visiable = false)
        {
            RefreshColumnsSetting();
            var dt = this.GetDataModel();
            if (dt == null)
            {
                return;
            }
            dt.ShowYgXm();
        }

        /// <summary>
        /// Unlike AddYgColunm, this also applies ShowYgNode to every node, refreshes the tree and
        /// redraws the 调差 summary.
        /// </summary>
        public override void ShowCurrentYgColunm()
        {
            RefreshColumnsSetting();
            var dt = this.GetDataModel();
            if (dt != null)
            {
                dt.ShowYgXm();
            }
            this.treeListClHz.ForEachNode(ShowYgNode, true);
            this.treeListClHz.RefeshData();
            显示调差汇总数据(); //显示调差汇总数据
        }

        #region private

        /// <summary>
        /// Always returns null.
        /// </summary>
        public object GetTop()
        {
            return null;
        }

        #endregion

        #region 列表显示设置

        /// <summary>
        ///   增加带  根据模式选择是否需要添加数量
        /// </summary>
        /// <param name="parentBand">根据计算模式选择是否需要添加数量</param>
        /// <param name="caption">列标题 </param>
        /// <param name="category">分类 </param>
        /// <param name="frozen">是否冻结</param>
        /// <param name="visible">是否可见</param> 
        /// <param name="width">宽度</param>
        /// <returns></returns>
        public TreeListBand AddBand(TreeListBand parentBand = null,
            string caption = "",
            string category = "",
            bool frozen = false,
           bool visible = true,
           int width = 0)
        {

            TreeListBand band;

            // A "数量" band is nested under an existing child band captioned "数量" when the parent
            // has one. For example, a parent holding a child "数量" makes the new band a grandchild
            // of that parent; otherwise it goes directly under parentBand.
            if ("数量".Equals(caption))
            {
                if (parentBand != null)
                {

                    foreach (TreeListBand b in parentBand.Bands)
                    {
                        if ("数量".Equals(b.Caption))
                        {
                            parentBand = b;
                            break;
                        }
                    }
                }
            }
            band = (TreeListBand)this.treeListClHz.Bands.AddBand(parentBand, caption, category, frozen, visible, width);
            Debug.Assert(!string.IsNullOrEmpty(band.Caption));
            // The fresh GUID gives each created band its own Tag, and recording the band lets
            // ClearBands remove it later.
            band.Tag = Guid.NewGuid().ToString();
            _conditionBands.Add(band);
            return band;
        }

        /// <summary>
        /// 计算调整额
        /// </summary>
        public void CalcAboutYg()
        {
            // CalcTzeByNode is applied to every node of the tree.
            this.treeListClHz.ForEachNode(CalcTzeByNode, true);
        }

        public void ClearBands()
        {
            // Only bands created through AddBand are removed; clearing the list keeps a second
            // call from removing them again.
            _conditionBands.ForEach(p => this.treeListClHz.Bands.Remove(p));
            this._conditionBands.Clear();
        }

        public TreeListColumn AddColumn(TreeListBand parentBand = null,
            string caption = "",
            string category = "",
            string fieldName = "",
            bool frozen = false,
            string horzAlignment = "默认",
            int precision = -1,
            bool visible = true,
            int width = 0)
        {

            TreeListColumn column;
            // Columns are looked up by caption, in the whole tree when there is no parent band and
            // otherwise in that band's columns. A column that already exists is returned as it is
            // and is not recorded again, so ClearColumns will not remove it.
            if (parentBand == null)
                column = this.treeListClHz.Columns.FirstOrDefault(p => p.Caption == caption);
            else
                column = parentBand.Columns.FirstOrDefault(p => p.Caption == caption);
            if (column == null && this.treeListClHz != null)
            {
                column = (TreeListColumn)this.treeListClHz.Columns.AddColumn(parentBand, caption, category, fieldName, frozen,
                    horzAlignment, precision, visible, width);

                // The new column is also attached to its parent band, or to the tree's own Columns
                // when there is no parent band.
                if (parentBand != null)
                    parentBand.Columns.Add(column);
                else
                    this.treeListClHz.Columns.Add(column);
                _conditionColumns.Add(column);
            }
            return column;
        }

        public void ClearColumns()
        {
            _conditionColumns.ForEach(p => this.treeListClHz.Columns.Remove(p));
            this._conditionColumns.Clear();
        }

        public void BandData()
        {
            // When there is no data model, an empty list is bound in place of GetClHzList(); the
            // other arguments are the same in both branches.
            if (GetDataModel() != null)
                ygBandHelper.Band(this.treeListClHz, GetDataModel().GetClHzList(), 0L, null, true);
            else
                ygBandHelper.Band(this.treeListClHz, new List<object>(), 0L, null, true);
        }

        public bool ShowConfirm()
        {
            // Returns true only when the user presses OK; Cancel or closing the box gives false.
            return MessageBox.Show("导入时需保留预概算信息，部分工料机信息可能会有改变，请重新做一次调差", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK;
        }

        #endregion

        #region 列表绘制

        public Type GetActiviteControlType()
        {
            var dt = this.GetDataModel();
            if (dt == null)
            {
                return null;
            }

            // The type comes from the data model, and null is returned when there is none.
            return dt.GetActiviteControlType();
        }

        private void treeListClHz_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
      
        #endregion

        #region IDisposable members

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, while the tree list is disposed
            // whenever it is non-null, before the base class disposes.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (this.treeListClHz != null)
                this.treeListClHz.Dispose();
            base.Dispose(disposing); 
        } 
        #endregion
    }
}
