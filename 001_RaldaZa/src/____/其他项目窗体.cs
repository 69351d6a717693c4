using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 其他项目.Actions;

namespace 其他项目
{
    /// <summary>
    /// 其他项目页：当前单位工程的其他项目费用表（名称、单位、金额、备注），由 QtxmBandHelper 取值与改值
    /// </summary>
    public class 其他项目窗体 : BaseQtFyExpansionView
    {
        private readonly cxTreeList tlQtxm = new cxTreeList { Dock = DockStyle.Fill };
        private readonly QtxmBandHelper bandHelper = new QtxmBandHelper();

        public 其他项目窗体()
        {
            tlQtxm.AddColumn(caption: "名称", fieldName: LanHelper.sfxmmc);
            tlQtxm.AddColumn(caption: "单位", fieldName: LanHelper.sfxmdw);
            tlQtxm.AddColumn(caption: "金额", fieldName: LanHelper.sfxmsl, precision: 2);
            tlQtxm.AddColumn(caption: "备注", fieldName: LanHelper.sfxmbz);
            Controls.Add(tlQtxm);
            bandHelper.View = this;
        }

        public cxTreeList OperatingTreeList => tlQtxm;

        /// <summary>当前单位工程的其他项目费用表</summary>
        public FyTable FyTable => Workspace?.ActiveCatalog?.FyTables.Get(FyTableType.FyQtxm);

        public override void RefreshData()
        {
            bandHelper.Band(tlQtxm, FyTable?.FyItems, 0L, null, true);
            bandHelper.GetAndSetVal(tlQtxm);
        }

        public override void SetEditState(bool readOnly)
        {
            bandHelper.SetEditState(readOnly);
        }

        /// <summary>重算后重绘表体</summary>
        public void ReFrRefreshTreeList()
        {
            RefreshView(true);
        }
    }
}
