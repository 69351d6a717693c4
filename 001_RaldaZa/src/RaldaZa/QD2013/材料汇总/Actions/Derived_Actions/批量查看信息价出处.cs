/*
 * Collects the items from the loaded information-price summary files and turns them into numbers
 * through CostAssistantHelper, which then opens them using a Process field shared by every
 * instance. With nothing loaded, the user is told to import a summary file first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.材料汇总.造价助手;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.批量查看出处")]
    public class 批量查看信息价出处 : ClhzViewAction
    {
        /// <summary>
        /// Static, so every instance of this action passes the same Process to OpenNos.
        /// </summary>
        private static Process _process;

        public 批量查看信息价出处(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                List<ClHzItem> clhzs = View.GetAllLoadedXxjHzCls();

                if (clhzs.Count == 0)
                {
                    MessageBox.Show("请先导入信息价汇总文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }
                var no = CostAssistantHelper.GetNos(clhzs);
                CostAssistantHelper.OpenNos(_process, no);
                return null;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user as a message instead of being propagated.
                MessageBox.Show(ex.Message);
            }

            // Every path returns null, so this action never adds an undo entry.
            return null;
        }

    }
}
