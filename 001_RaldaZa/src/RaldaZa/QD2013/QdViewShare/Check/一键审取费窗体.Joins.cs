using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.Check
{
    public partial class 一键审取费窗体
    {
        /// <summary>审取费的工程：当前文档（分项工程时取其单位工程）</summary>
        private GcCatalog GetActivedDocument()
        {
            return Workspace?.ActiveDocument == null ? null : CurrentCatalog;
        }

        /// <summary>把费用项逐级加到树上：每项一个节点，子项由 loadRowData 加在它下面</summary>
        private void AppendFyNodes(IEnumerable<FyItem> items, TreeListNode parentNode, Action<IEnumerable<FyItem>, TreeListNode> loadRowData)
        {
            if (items == null)
                return;
            foreach (FyItem item in items)
            {
                TreeListNode node = tlSqfCsxm.AppendObject(parentNode, item);
                loadRowData(item.FyItems, node);
            }
        }

        /// <summary>
        /// 改费用项的一个值（可撤销）后重算金额；开办费按所填金额计（不再由计算改写）。
        /// </summary>
        private void 制除重算金额(SetNodeValueEventArgs e, FyItem fyItem, bool kbf)
        {
            using (GenAndSetMementoMonitor m = new GenAndSetMementoMonitor())
            {
                m.Add(fyItem.GenerateMemento(MementoKind.ChangedPropValue));
                fyItem.SetPropertyValue(e.Column.FieldName, e.Val);
                if (kbf)
                    fyItem.IsCustomHj = true;
                Workspace.Runer.PerformAction(work => new ElementHistoryMementoGroup("一键审取费", m), false);
            }
            Workspace.Calcer?.CalcActiveCatalog(false);
            tlSqfCsxm.RefreshDataSource();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Init();
        }
    }

    /// <summary>审取费各页的列：当前页的列按其栏宽显示，其余页的列去掉标记</summary>
    public static class TabPageHelper
    {
        public static void SetColumnWidth(DevExpress.XtraTreeList.Columns.TreeListBand band, cxTreeList tree)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in band.Columns)
            {
                col.Tag = band.Caption;
                if (band.Width > 0)
                    col.Width = band.Width;
            }
            foreach (DevExpress.XtraTreeList.Columns.TreeListBand sub in band.Bands)
                SetColumnWidth(sub, tree);
        }

        public static void RemoveTagFromColumn(DevExpress.XtraTreeList.Columns.TreeListBand band)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in band.Columns)
                col.Tag = null;
            foreach (DevExpress.XtraTreeList.Columns.TreeListBand sub in band.Bands)
                RemoveTagFromColumn(sub);
        }
    }
}
