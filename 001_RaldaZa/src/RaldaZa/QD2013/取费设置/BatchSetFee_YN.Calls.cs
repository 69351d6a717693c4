using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.取费设置
{
    // Members the dialog's pieces call and no piece holds, written from their names and callers.
    public partial class BatchSetFee_YN
    {
        // 工程取费设置的选择树（SetGcqfsz / UpdateFocusedCatalog 从中取设置）
        private cxTreeList cxTree1;
        private TreeListColumn cxBTJ2;
        private TreeListColumn cxBTJ11;

        /// <summary>GetGroupItems 的闭包：一个单位工程中该组的费用项目编号加入结果</summary>
        private sealed class dsa
        {
            public string groupName;
            public List<string> result;

            internal void rsj(Dwgc dwgc)
            {
                UpdateFlItems(dwgc, groupName, result);
            }
        }

        /// <summary>把费率逐级恢复为系统费率（Set 的同一规则）</summary>
        private sealed class dsm
        {
            public Action<FlList> act;

            internal void rtq(FlList flItems)
            {
                foreach (FlItem flItem in flItems)
                {
                    flItem.Fl = flItem.XtFl;
                    act(flItem.Items);
                }
            }
        }

        /// <summary>配置文件中该级别的元素：有一个属性的值是该级别</summary>
        private bool IsLevelElement(XElement element, string level)
        {
            return element.Attributes().Any(a => a.Value == level);
        }

        private string GetCaption()
        {
            return Text;
        }

        /// <summary>单元格的费率与系统费率不同时着色（dsk 闭包）</summary>
        private void DrawCellByProperty(CustomDrawNodeCellEventArgs e, object context, string name)
        {
            new dsk { cata = (GcCatalog)context, e = e }.rto(name);
        }

        /// <summary>下拉框选定的值写入当前行各单位工程的同名属性（DwgcPropSetter 闭包）</summary>
        private void ApplyComboValue()
        {
            GcCatalog catalog = tlBatchConfigs.FocusedNode?.Tag as GcCatalog;
            TreeListColumn column = tlBatchConfigs.FocusedColumn;
            if (catalog == null || column == null || string.IsNullOrEmpty(column.FieldName))
                return;
            var setter = new DwgcPropSetter { owner = this, colName = column.FieldName, newVal = Convert.ToString(tlBatchConfigs.FocusedNode.GetValue(column)) };
            catalog.WidthTraversal<Dwgc>(setter.Apply, true, true);
            if (!setter.changed)
                return;
            Modified = true;
            tlBatchConfigs.RefreshDataSource();
        }

        /// <summary>编辑的费率写入当前行各单位工程的费率表（FlItemPropSetter 闭包）：组下的列改该组的子费率</summary>
        private void ApplyEditValue()
        {
            GcCatalog catalog = tlBatchConfigs.FocusedNode?.Tag as GcCatalog;
            TreeListColumn column = tlBatchConfigs.FocusedColumn;
            if (catalog == null || column == null || string.IsNullOrEmpty(column.FieldName))
                return;
            TreeListBand band = column.ParentBand;
            var setter = new FlItemPropSetter
            {
                owner = this,
                child = band != null,
                bl = band != null ? band.Caption : column.FieldName,
                colName = column.FieldName,
                newVal = Convert.ToString(tlBatchConfigs.FocusedNode.GetValue(column))
            };
            catalog.WidthTraversal<Dwgc>(setter.rtb, true, true);
            if (!setter.changed)
                return;
            Modified = true;
            tlBatchConfigs.RefreshDataSource();
        }
    }
}

namespace RaldaZa.QD2013.决算设置
{
    public class 决算设置
    {
        /// <summary>决算设置在工程属性中的名称</summary>
        public enum DsfGcProp
        {
            AreaDw
        }
    }
}
