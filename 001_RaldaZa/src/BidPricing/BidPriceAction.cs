/*
 * Registered under a command name, this action calls the inherited mJv8D2PiofX with the workspace,
 * a fixed system title and the 投标报价 type, but only after CheckMainId passes.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Security.Cryptography;
using System.Data.Common;
using RaldaZa.QD2013.Print;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace BidPricing
{
    /// <summary>
    /// 重庆报表控制价(新点修改版)
    /// </summary>
    [Cmd("工程.重庆控制价(新点修改版)")]
    sealed class BidPriceAction : BidPricing.DocumentActionBase
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!RaldaZa.QD2013.QDBusiness.锁.加密锁.CheckMainId())
            {
                return null;
            }
            mJv8D2PiofX(workspace, "建设工程造价系统(2013出售版)(示范信息技术股份公司)", RaldaZa.QD2013.QDBusiness.FjDzType.投标报价);
            // Both paths return null, so the action hands back no history memento.
            return null;
        }
    }
}
