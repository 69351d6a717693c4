/*
 * A document view expansion that returns a new CostAnalysisDwgcFrm instance on every
 * GenerateControl call.
 */
using RaldaZa.QD2013.费用编辑.Forms.造价分析;
using RaldaZa.QD2013.Plug;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Plug
{
    public class 造价分析单位工程 : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new CostAnalysisDwgcFrm();
        }
    }
}
