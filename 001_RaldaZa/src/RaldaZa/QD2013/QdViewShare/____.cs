/*
 * Command class tagged 清单特征.显示规则. Its PerformAction does nothing and returns null, leaving the
 * document and history unchanged.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("清单特征.显示规则")]
    public class 显示规则 : WorkFeaturesViewAction
    {
        public 显示规则(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            return null;
        }
    }

}
