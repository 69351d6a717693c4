/*
 * Shows and edits template item rows in the tree list tlMain, where each column's Tag string names
 * the model property behind that column. GetNodeValue reads cells from the node's model and
 * changes the displayed value for some columns, for "References" rows and for custom-item rows.
 * SetNodeValue writes edits back to the PickUpMbItemViewModel and its linked XmItem.
 * FocusedNodeChanged refills the shared combo editor with the focused row's csItemList names, and
 * the Cs case of SetNodeValue looks those names up again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>
    /// 提取模板项目
    /// </summary>
    public partial class 提取模板项目窗体 : Form,ICombineInterface, IWorkspaceAction, IBaseAction
    {
        /// <summary>
        /// Exposes the riValue field unchanged, with no checks on get or set.
        /// </summary>
        public string RiValue { get => riValue; set => riValue = value; }

        /// <summary>
        /// Reads a cell from the node's Tag model, using the column's Tag string as the property
        /// name, so a column without a string Tag gets no value here.
        /// </summary>
        private void tlMain_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var column = e.Column;

            if (e.Node == null)
                return;
            if (e.Node.Tag == null)
                return;
            if (column == null)
                return;
            if (string.IsNullOrEmpty(column.Tag as string))
                return;

            var model = e.NodeTagAs<Element>();
            if (model == null)
                return;
            // This default applies to every column, and the switch and the custom-item block below
            // may replace it.
            e.Value = model.GetProperty((string)column.Tag);

            switch ((string)column.Tag)
            {
                case PmiField.PmiModel:
                    // When the row is not a PickUpMbItemViewModel or its Tag is null, the model
                    // column shows the property converted to text.
                    if ((model as PickUpMbItemViewModel)?.Tag == null)
                        e.Value = ObjectHelpers.ObjectExtensions.ToStringOrEmpty(Convert.ToString(model.GetProperty((string)column.Tag)));
                    break;
                case PickUpMbItemViewModelField.Selected:
                    e.Value = ObjectHelpers.ObjectExtensions.ToStringOrEmpty(Convert.ToString(model.GetProperty((string)column.Tag)));
                    break;
                case PmiField.Value:
                case PmiField.AloneZj:
                    // Rows tagged "References" show blank value and amount cells.
                    if ((model as PickUpMbItemViewModel)?.Tag == "References")
                        e.Value = "";
                    break;
            }

            var cs = model.GetProperty(PmiField.Cs);
            // Custom-item rows show fixed placeholders: zero for value and amount, and null for
            // code, selection and linked item. The return skips the XmItemModel lookup below.
            if (cs != null && cs.ToString() == PmiConst.CustomItem)
            {
                switch ((string)column.Tag)
                {
                    case PmiField.ValueCode:
                        e.Value = null;
                        break;
                    case PmiField.Value:
                        e.Value = 0;
                        break;
                    case PickUpMbItemViewModelField.Selected:
                        e.Value = null;
                        break;
                    case PmiField.AloneZj:
                        e.Value = 0;
                        break;
                    case PmiField.XmItemModel:
                        e.Value = null;
                        break;
                }
                return;
            }

            // In other rows the linked-item column shows the XmItem's MC name instead of the
            // object, and a value that is not an XmItem shows null.
            if ((string)column.Tag == PmiField.XmItemModel)
                e.Value = (model.GetProperty(PmiField.XmItemModel) as XmItem)?.MC;
        }
        /// <summary>
        /// Writes an edited cell into the row's view model and its linked XmItem, then updates the
        /// values that depend on it.
        /// </summary>
        private void tlMain_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            PickUpMbItemViewModel model = e.NodeTagAs<PickUpMbItemViewModel>();

            if (model == null)
                return;

            XmItem xmItem = (XmItem) model.XmItemModel;
            var tag = (string) e.Column.Tag;

            switch (tag)
            {
                case PmiField.Value:
                    // Empty input is ignored and the model is left unchanged, but the node-index
                    // step below still runs.
                    if (string.IsNullOrEmpty(e.Value.ToString()))
                        break;
                    // Typing the current value again, for example 2 when Value is already 2, sets
                    // AloneZj to 0 before Value is stored.
                    if (Equals(Convert.ToString(e.Value), Convert.ToString(model.Value)))
                        model.AloneZj = 0d;
                    model.Value = Convert.ToDouble(e.Value.ToString());
                    // Kind chooses which XmItem factor gets the value: parent goes to CsXs, child
                    // goes to CsXs2.
                    if (model.Kind == PmiConst.ParentKind)
                        xmItem.CsXs = model.Value;
                    else if (model.Kind == PmiConst.ChildKind)
                        xmItem.CsXs2 = model.Value;
                    tlMain.LayoutChanged();
                    tlMain.BestFitColumns();
                    break;

                case PmiField.AloneZj:
                    if (string.IsNullOrEmpty(e.Value.ToString()))
                        break;
                    // This mirrors the Value case: typing the current amount again sets Value to
                    // 0.
                    if (Equals(Convert.ToString(e.Value), Convert.ToString(model.AloneZj)))
                        model.Value = 0d;
                    model.AloneZj = Convert.ToDouble(e.Value.ToString());
                    tlMain.LayoutChanged();
                    tlMain.BestFitColumns();
                    break;

                case PmiField.Cs:
                    if (string.IsNullOrEmpty(e.Value.ToString()))
                        break;
                    model.Cs = e.Value.ToString();
                    // Picking a linked entry finds it in csItemList by its displayed name (MC)
                    // text, so a name that matches nothing leaves SelectedItem, FeeCode and
                    // FeeName null.
                    model.SelectedItem = model.csItemList.Find(r => Convert.ToString(r.MC) == e.Value.ToString());
                    model.FeeCode = model.SelectedItem?.BH;
                    xmItem.FeeCode = model.FeeCode;
                    model.FeeName = model.SelectedItem?.MC;
                    // ValueType 0 takes the item's Rate and 1 takes its Value, with DefaultValue
                    // used when there is no XmItem. Any other type keeps the current Value.
                    switch (model.ValueType)
                    {
                        case 0:
                            model.Value = xmItem != null ? xmItem.Rate : model.DefaultValue;
                            break;
                        case 1:
                            model.Value = xmItem != null ? xmItem.Value : model.DefaultValue;
                            break;
                    }
                    break;
            }

            if (xmItem != null)
            {
                // The node's position also routes Value into the XmItem: the first node writes
                // CsXs, the second writes CsXs2, and other nodes write nothing. This step runs
                // after an edit in any column.
                int nodeIndex = tlMain.GetNodeIndex(e.Node);
                if (nodeIndex == 0)
                    xmItem.CsXs = model.Value;
                else if (nodeIndex == 1)
                    xmItem.CsXs2 = model.Value;
            }

            // After a template pick, which sets Value, the amount is recomputed from Value times
            // BaseValue, for example 2 × 150 = 300. A typed amount or value keeps its own rule above.
            if (Equals(e.Column.Tag, PmiField.Cs))
                model.AloneZj = model.Value * model.BaseValue;
        }
        /// <summary>
        /// Picks the editor for each cell. Column 8 gets the shared combo only on "References" rows
        /// and null on other rows. Column 9 gets the button edit only on custom-item rows.
        /// </summary>
        private void tlMain_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            var model = TreeListExtension.DataAs<PickUpMbItemViewModel>(e.Node);
            if (model == null)
                return;
            if (e.Column == treeListColumn8)
            {
                if (Equals(model.Tag, "References"))
                {
                    e.RepositoryItem = repositoryItemComboBox1;
                }
                else
                {
                    e.RepositoryItem = null;
                }
            }
            else if (e.Column == treeListColumn9)
            {
                if (model.Cs == PmiConst.CustomItem)
                    e.RepositoryItem = repositoryItemButtonEdit1;
            }
        }
        /// <summary>
        /// Rebuilds the shared combo for the newly focused row, with CustomItem first and then each
        /// MC name from its csItemList. Clearing first stops one row's names from piling onto
        /// another's. With no model or list, only CustomItem remains.
        /// </summary>
        private void tlMain_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            repositoryItemComboBox1.Items.Clear();
            repositoryItemComboBox1.Items.Add(PmiConst.CustomItem);

            var model = TreeListExtension.DataAs<PickUpMbItemViewModel>(tlMain.FocusedNode);
            if (model == null)
                return;
            if (model.csItemList == null)
                return;

            foreach (XmItem item in model.csItemList)
            {
                repositoryItemComboBox1.Items.Add(item.MC);
            }
        }
        /// <summary>
        /// Index 0 hides colIsByJtcl. Index 1 shows it and reloads data from _selectedItemByJtcl,
        /// and index 2 shows it and reloads from _selectedItem. Other indices change nothing.
        /// </summary>
        private void ChooseMbBgbh_CheckedChanged(object sender, EventArgs e)
        {
            //选中了哪一个就显示父模板项目还是子模板项目
            switch (cbg_tqwz.SelectedIndex)
            {
                case 0:
                    colIsByJtcl.Visible = false;
                    break;
                case 1:
                    colIsByJtcl.Visible = true;
                    bResetFolderData(_selectedItemByJtcl);
                    break;
                case 2:
                    colIsByJtcl.Visible = true;
                    bResetFolderData(_selectedItem);
                    break;
            }
        }
        /// <summary>
        /// Refreshes the layout and refits column widths after any cell change, as the Value and
        /// AloneZj edits also do.
        /// </summary>
        private void tlMain_CellValueChanged(object sender, EventArgs e)
        {
            tlMain.LayoutChanged();
            tlMain.BestFitColumns();
        }
    }
}
