using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.费用编辑.Actions;
using RaldaZa.UIControl;
using 其他项目.Actions;

namespace 其他项目
{
    /// <summary>
    /// 其他项目页：当前单位工程的其他项目费用表，即其他费用表（名称、单位、金额、备注）：由 Qtfbandhelper.BandQtf 绑定，
    /// 由 QtxmBandHelper 取值与改值；其他费_增加子项、其他费.统一其他费、其他费.增加默认费用在此页上执行
    /// </summary>
    public class 其他项目窗体 : 费用编辑.Forms.BaseFeeFormExpansion
    {
        private readonly cxTreeList tlQtxm = new cxTreeList { Dock = DockStyle.Fill };
        private readonly QtxmBandHelper bandHelper = new QtxmBandHelper();
        private Qtfbandhelper qtfBandHelper;

        public 其他项目窗体()
        {
            tlQtxm.AddColumn(caption: "名称", fieldName: LanHelper.sfxmmc);
            tlQtxm.AddColumn(caption: "单位", fieldName: LanHelper.sfxmdw);
            tlQtxm.AddColumn(caption: "金额", fieldName: LanHelper.sfxmsl, precision: 2);
            tlQtxm.AddColumn(caption: "备注", fieldName: LanHelper.sfxmbz);
            Controls.Add(tlQtxm);
            bandHelper.View = this;
        }

        public override cxTreeList OperatingTreeList => tlQtxm;

        /// <summary>其他项目表即其他费用表</summary>
        public override string GetFyTableType() => nameof(FyTableType.FyQt);

        public override void RefreshData()
        {
            if (qtfBandHelper == null)
                qtfBandHelper = new Qtfbandhelper(this);
            qtfBandHelper.BandQtf(tlQtxm, FyTable?.FyItems, Workspace?.ActiveCatalog);
            bandHelper.GetAndSetVal(tlQtxm);
        }

        public override void SetEditState(bool readOnly)
        {
            bandHelper.SetEditState(readOnly);
        }
    }
}
