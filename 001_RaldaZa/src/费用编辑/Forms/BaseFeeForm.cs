using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 费用编辑.Forms
{
    /// <summary>费用表视图的基类：按 GetFyTableType 取当前目录的费用表</summary>
    public abstract class BaseFeeFormExpansion : BaseDocumentExpansionView, IBaseFeeFormExpansion
    {
        public abstract cxTreeList OperatingTreeList { get; }

        public abstract string GetFyTableType();

        /// <summary>改费率时是否同步到其他分部</summary>
        public bool ChangeOtherFxgc { get; set; }

        public FyTable FyTable => GetFyTable(Workspace?.ActiveCatalog);

        // The page always shows the active catalog's table of its type: a table handed in is not kept.
        FyTable IBaseFeeFormExpansion.FyTable
        {
            get { return FyTable; }
            set { }
        }

        private FyTable GetFyTable(GcCatalog catalog)
        {
            FyTableType type;
            if (catalog == null || !Enum.TryParse(GetFyTableType(), out type))
                return null;
            return catalog.FyTables.Get(type);
        }

        public XmItem GetActiveXmItem() => Workspace?.ActiveObject as XmItem;

        /// <summary>当前单位工程各目录中同类的费用表</summary>
        public List<FyTable> GetFyTablesInCurDWGC()
        {
            var list = new List<FyTable>();
            Dwgc dw = Workspace?.CurrentDwgc;
            if (dw == null) return list;
            list.Add(GetFyTable(dw));
            dw.ForEachCatalogs<GcCatalog>(c => list.Add(GetFyTable(c)));
            return list.Where(t => t != null).Distinct().ToList();
        }

        public void ReFrRefreshTreeList() => OperatingTreeList?.Refresh();
    }

    public abstract class BaseFeeForm : BaseFeeFormExpansion
    {
    }
}
