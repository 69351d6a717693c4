using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 其他费扩展.材料检验试验费.布局;
using 其他费扩展.材料检验试验费.接口;

namespace 其他费扩展.材料检验试验费
{
    /// <summary>材料检验试验费表：当前目录该费用表的各项</summary>
    public class 材料检验试验费窗体 : 费用编辑.Forms.BaseFeeFormExpansion, IBaseClJySyfFormExpansion
    {
        private readonly cxTreeList treeList = new cxTreeList { Dock = DockStyle.Fill };
        private ClJySyfBandHelper bandHelper;

        public 材料检验试验费窗体()
        {
            foreach (string f in new[] { "MC", "DW", "SLJSS", "SL", "ZHDJ" })
                treeList.AddColumn(caption: f, fieldName: f);
            Controls.Add(treeList);
        }

        public override cxTreeList OperatingTreeList => treeList;

        public override string GetFyTableType() => nameof(FyTableType.FyCljysyf);

        public override void RefreshData()
        {
            FyTable t = FyTable;
            if (t == null)
                return;
            if (bandHelper == null)
                bandHelper = new ClJySyfBandHelper(this);
            bandHelper.Band(treeList, t.FyItems, 0, null, true);
            bandHelper.GetAndSetVal(treeList);
        }
    }
}
