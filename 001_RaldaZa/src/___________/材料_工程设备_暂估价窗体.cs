using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 材料_工程设备_暂估价.Actions;

namespace 材料_工程设备_暂估价
{
    /// <summary>材料、工程设备暂估价表：当前目录该费用表的各项</summary>
    public class 材料_工程设备_暂估价窗体 : 费用编辑.Forms.BaseFeeFormExpansion
    {
        private readonly cxTreeList treeList = new cxTreeList { Dock = DockStyle.Fill };
        private ClgcsbzgjBandHelper bandHelper;

        public 材料_工程设备_暂估价窗体()
        {
            foreach (string f in new[] { "BH", "MC", "DW", "JSSL", "DJ", "SCCJ", "XMBZ", "GCNR" })
                treeList.AddColumn(caption: f, fieldName: f);
            Controls.Add(treeList);
        }

        public override cxTreeList OperatingTreeList => treeList;

        public override string GetFyTableType() => nameof(FyTableType.FyClGcSbZgj);

        public override void RefreshData()
        {
            FyTable t = FyTable;
            if (t == null)
                return;
            if (bandHelper == null)
                bandHelper = new ClgcsbzgjBandHelper { View = this };
            bandHelper.Band(treeList, t.FyItems, 0, null, true);
            bandHelper.GetAndSetVal(treeList);
        }
    }
}
