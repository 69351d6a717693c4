using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The scrambled names of the NewZyClPriceTableFrom pieces, named by what their call sites and
    // the plain members beside them show, and the plainly named members that no file declares.
    partial class NewZyClPriceTableFrom
    {
        // btnAllCl_Click clears treeListCbrClHz and appends the rows through these.
        cxTreeList NewZyCLCbhz_Detail => treeListCbrClHz;
        // The summary rows of the current material: the same test as isMatchMatr (picked).
        bool IsCurrentZyclItem(ClHzItem item) => isMatchMatr(item);
        // Each summary row goes back to the associated list after the association is cleared (picked: DYXZCL).
        void ResetGlItem(ClHzItem item) => DYXZCL(item);

        // Field names that the association updates copy onto the project's materials.
        const string HlDb = "DJ";
        const string CalculationAmount = "SL";

        /// <summary>调差方式：造价信息差额调整法、价格指数调整法</summary>
        private void setComboboxPz(IDocumentWorkspace workspace)
        {
            comboBoxPz.Items.Clear();
            comboBoxPz.Items.AddRange(new object[] { AdjustmentMode.造价信息差额调整法.ToString(), AdjustmentMode.价格指数调整法.ToString() });
        }

        /// <summary>按单位工程记下的调差方式选中调差方式框</summary>
        private void InitializeDataSource3()
        {
            var dwgc = workspace.ActiveCatalog as Dwgc;
            if (dwgc == null)
                return;
            Mode = dwgc.AdjustmentMode;
            comboBoxPz.SelectedIndex = Mode == AdjustmentMode.造价信息差额调整法 ? 0 : 1;
        }

        private static TreeListNode AddNewNode(cxTreeList tree, TreeListNode parent, ClHzItem item)
        {
            return tree.AppendObject(parent, item);
        }

        private void AddGlNewNode(ClHzItem item)
        {
            glDetaillist.AppendObject(null, item);
        }

        // The summary rows of a main material are those whose code it carries.
        private void AddOrgClItemAction(ClHzItem item)
        {
            item.Selected = true;
        }

        // Renumbers a main material by its place in the unit project's table.
        private void SetBh(ZYCL item)
        {
            var dwgc = workspace.ActiveCatalog as Dwgc;
            if (dwgc != null)
                item.JFCLH = (dwgc.ZyclPriceTable.IndexOf(item) + 1).ToString();
        }
    }
}

namespace RaldaZa.QD2013.材料汇总
{
    partial class NewZyClPriceTableFrom
    {
        // The associated lists read and write their summary rows through the handlers of NewZyClPriceTableFrom.NodeValues.cs.
        void ColumnOnGetValue(object sender, GetNodeValueEventArgs e) => treeListCbrClHz_GetNodeValue(sender, e);
        void ColumnOnSetValue(object sender, SetNodeValueEventArgs e) => treeListCbrClHz_SetNodeValue(sender, e);
    }
}
