/*
 * Shows a material summary whose rows come from the base helper's HzFlResult. Run rebuilds the
 * view's controls on each call. It clears the old toolbar and combo box, adds four toolbar
 * commands and four combo entries with captions from the string table, and selects one combo
 * entry. It then calls hYR44F0qJHS and BandData, in that order.
 */
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.Filter.验工;
using System.Collections.Generic;

namespace MaterialSummary
{
    class MaterialSummaryPresenter : CMXh0Gg59RCf1AhAQ1r.SummaryPresenterBase, IMaterialSummaryController
    {
        public MaterialSummaryPresenter(IMaterialSummaryView IMaterialSummaryView, ClHzHelper clHzHelp)
            : base(IMaterialSummaryView, clHzHelp)
        {

        }
        public override List<ClHzItem> GetClHzList()
        {
            // A new default ClFilter is built for every call instead of being reused.
            return ao1oVLbH8Bo().HzFlResult(new ClFilter());
        }

        public override void Run()
        {
            ToolBarCommand toolCommand1, toolCommand2, toolCommand3, toolCommand4;

            // Clearing the toolbar and removing the combo box first means each Run adds its
            // controls to an empty toolbar.
            View.ClearToolBarCommands();



            View.RemoveTcfComboBox();

            toolCommand1 = new ToolBarCommand(sVMoVYwx8IY(), ResourceStrings.StringTable.lCt3WjtfUFd(474074), null);
            toolCommand2 = new ToolBarCommand(vVNoVWESY5e(), ResourceStrings.StringTable.lCt3WjtfUFd(488700), null);
            toolCommand3 = new ToolBarCommand(gF1oVoHwyNE(), ResourceStrings.StringTable.lCt3WjtfUFd(488720), null);
            toolCommand4 = new ToolBarCommand(o3coV37L2Np(), ResourceStrings.StringTable.lCt3WjtfUFd(488736), null);

            View.AddToolBarCommands(new ToolBarCommand[] { toolCommand1, toolCommand2, toolCommand3, toolCommand4 });



            ToolBarCommand tcfCommand1, tcfCommand2, tcfCommand3, tcfCommand4;
            tcfCommand1 = new ToolBarCommand(HyYoVlbUC6p(), ResourceStrings.StringTable.lCt3WjtfUFd(474902), null);
            tcfCommand2 = new ToolBarCommand(AFwoVEjgDfs(), ResourceStrings.StringTable.lCt3WjtfUFd(474928), null);
            tcfCommand3 = new ToolBarCommand(PbXoVVDUomT(), ResourceStrings.StringTable.lCt3WjtfUFd(474956), null);
            tcfCommand4 = new ToolBarCommand(svyoVCtscqO(), ResourceStrings.StringTable.lCt3WjtfUFd(474984), null);

            View.AddTcfComboBox(new ToolBarCommand[] { tcfCommand1, tcfCommand2, tcfCommand3, tcfCommand4 });
            // The value of XCkoVXlKkck() is cast to int and lowered by one to give an index, so 1
            // selects tcfCommand1 and 4 selects tcfCommand4.
            View.SetComboBoxItem((int)XCkoVXlKkck() - 1);

            hYR44F0qJHS();
            BandData();
        }
    }
}
