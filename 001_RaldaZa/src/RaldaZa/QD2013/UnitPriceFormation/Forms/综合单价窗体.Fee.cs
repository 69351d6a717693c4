using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    // The unit-price window is the fee view of its commands 综合单价删除 and 综合单价.取消独立取费
    // (they take 费用编辑.Forms.IBaseFeeFormExpansion and read it back as 综合单价窗体).
    partial class 综合单价窗体 : global::费用编辑.Forms.IBaseFeeFormExpansion
    {
        /// <summary>改费率时是否同步到其他分部</summary>
        public bool ChangeOtherFxgc { get; set; }

        /// <summary>当前项目：窗口所在清单页（工作空间的选择）选中的项目</summary>
        public XmItem GetActiveXmItem()
        {
            IElementSelection selection = Workspace == null ? null : Workspace.Selection;
            return selection == null || selection.XmFilter == null ? null : selection.XmFilter.SelectItem;
        }

        /// <summary>当前单位工程及其各目录的综合单价费用表</summary>
        public List<FyTable> GetFyTablesInCurDWGC()
        {
            var list = new List<FyTable>();
            Dwgc dw = Workspace == null ? null : Workspace.CurrentDwgc;
            if (dw == null) return list;
            list.Add(dw.FyTables.Zhdj());
            dw.ForEachCatalogs<GcCatalog>(c => list.Add(c.FyTables.Zhdj()));
            return list.Where(t => t != null).Distinct().ToList();
        }
    }
}
