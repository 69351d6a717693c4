using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.BusinessUtils
{
    /// <summary>改主材、设备单价</summary>
    public static class UpdatePriceFrm
    {
        /// <summary>改 hlItem 的单价，一次可撤销（唯一调用者传 updateAll = false）</summary>
        public static void ChangeValue(HLItem hlItem, double dj, IDocumentWorkspace workspace, bool updateAll)
        {
            using (GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor())
            {
                Document document = workspace.Document;
                mementos.Add(hlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                hlItem.DJ = dj;
                GcClItem material = (GcClItem)document.GetHelpers().CljgHelper.FindAndNewMaterial(hlItem, false, false);
                hlItem.BH = material.BH;
                hlItem.SetCalcState(false);
                workspace.Runer.PerformAction(work => new ElementHistoryMementoGroup("单价修改", mementos), false);
            }
        }
    }
}
