/*
 * Opens the material search through MaterialSearchFrm.SelectXXJMaterial and returns null; neither
 * the workspace argument nor the action's view is used.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Consumption;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.查找材料")]
    public class 查找材料 : XhlViewAction
    {
        public 查找材料(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
 
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            MaterialSearchFrm.SelectXXJMaterial(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337170), null, false);
            return null;
        }
    }
}
